using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using MXAPI;
using System.Threading;
using ConnectionClassLibrary;
using SimplePackage;

namespace LorbeRex
{
    public partial class DataClass : System.IDisposable
    {
        #region properties
        /// <summary>
        /// The members have explicit values, so Success stays 10. A new member added without a
        /// value after Error would take 3.
        /// </summary>
        public enum UploadState { None = 0, NotCompatible = 1, Error = 2, Success = 10 };
        #endregion
        public partial class PlcTimerCategory : System.IDisposable
        {
            #region public methods
            /// <summary>
            /// Builds the tree node and one Element for the whole timer category. Unlike Category,
            /// it passes the category node itself and true as the last argument.
            /// </summary>
            public void LoadCategoryInfo()
            {
                Tree_Node = new TreeNode(XML_Category.Name);
                Tree_Node.Name = XML_Category.Name;
                Tree_Node.ImageKey = XML_Category.Name;

                TimerElement = new Element(XML_Category, XML_FieldsWithID, null, Device.Cfg, ParentClass,XML_Category.Name,true);

                // The node link and Visiblity are set only when General_flags is true; otherwise
                // Visiblity keeps its prior value.
                if (TimerElement != null)
                    if (TimerElement.General_flags)
                    {
                        TimerElement.Tree_Node = Tree_Node;
                        // Export always shows the timers; every other case shows them only while
                        // MIRENO is active.
                        if (Config.FormCase == Config.ShowingCase.Export)
                            Visiblity = true;
                        else
                            Visiblity = TimerElement.IsMIRENOActive;
                    }
            }

            /// <summary>
            /// Reload PLC Timer from loaded SMX files
            /// </summary>
            public void Reload()
            {
                // TimerElement must have been set by LoadCategoryInfo before this is called.
                TimerElement.Reload(Device.Cfg);
            }
            /// <summary>
            /// Returns total number of added and visible parameters or only selected ones
            /// </summary>
            /// <param name="SelectedOnly">False for all visible parameters, default value. True for only visible and selected ones</param>
            public int ParametersCounter(bool SelectedOnly = false)
            {
                // Returns zero when LoadCategoryInfo has not yet created the element.
                if (TimerElement != null)
                    return TimerElement.ParametersCounter(SelectedOnly);
                else
                    return 0;
            }
            /// <summary>
            /// Returns all added parameters, selected or not, and is visible only in Diagnosis
            /// </summary>
            public List<Parameter> TotalParameters
            {
                get
                {
                    return TimerElement.TotalParameters;
                }
            }
            /// <summary>
            /// Refresh if PLCTimer is MIRENO activated or not
            /// This will be applicable in case of read Project, where this flag may change unknowingly
            /// </summary>
            public void RefreshUsedParameters()
            {
                bool _ActMIRENOPage = TimerElement.IsMIRENOActive;
            }
            #endregion
        }
        /// <summary>
        /// A parameter category, holding one Element for each field in XML_FieldsWithID that also
        /// appears in XML_Category. Each Element hangs under Tree_Node.
        /// </summary>
        public class Category : System.IDisposable
        {
            #region properties
            public TreeNode Tree_Node;
            public XmlNode XML_Category;
            public XmlNode XML_FieldsWithID;
            public bool Visiblity = false;
            public List<Element> Elements = new List<Element>();
            private DataClass ParentClass = null;
            #endregion
            #region constructor
            public Category(DataClass P)
            {
                ParentClass = P;
            }
            #endregion
            #region destructor
            /// <summary>
            /// Disposes the elements but leaves them in the list.
            /// </summary>
            public void Dispose()
            {
                foreach (Element e in Elements)
                    e.Dispose();
                GC.SuppressFinalize(this);
            }
            #endregion
            #region public methods
            public void LoadCategoryInfo()
            {
                // With no category XML, Tree_Node stays null and no elements are added.
                if (XML_Category == null)
                    return;

                Tree_Node = new TreeNode(XML_Category.Name);
                Tree_Node.Name = XML_Category.Name;
                Tree_Node.ImageKey = XML_Category.Name;
                Element _SubNode;
                // XML_FieldsWithID must be set whenever XML_Category is. Elements and the tree are
                // appended to and never cleared, so a second call adds the fields again.
                foreach (XmlNode El in XML_FieldsWithID.ChildNodes)
                {
                    // The name indexer returns only the first child element with that name, so a
                    // repeated field name always maps to that first match.
                    _SubNode = null;
                    //if Comment, just do nothing
                    if (XML_Category[El.Name] != null)
                        _SubNode = new Element(XML_Category[El.Name], El,null, Device.Cfg, ParentClass,XML_Category.Name,false);
                    // Only elements with General_flags set enter both Elements and the tree, so
                    // the two stay in the same order.
                    if (_SubNode != null)
                        if (_SubNode.General_flags)
                        {
                            Elements.Add(_SubNode);
                            Tree_Node.Nodes.Add(_SubNode.Tree_Node);
                        }
                }
                // Any added element makes the category visible.
                if (Elements.Count > 0) Visiblity = true;

                foreach (Element item in Elements)
                {
                    _SubNode = item;
                    if (_SubNode.IsMIRENOActive)
                       Visiblity = true;
                }
            }

            /// <summary>
            /// Reload this category from loaded SMX files
            /// </summary>
            public void Reload()
            {
                foreach (Element _E in Elements) _E.Reload(Device.Cfg);
            }
            /// <summary>
            /// Check if MIRENO page is used or as been read from project. And it will update the Tree and FCT codes
            /// </summary>
            public void RefreshUsedParameters()
            {
                bool _ActMIRENOPage = false;
                foreach (Element _E in Elements) _ActMIRENOPage = _E.IsMIRENOActive;
            }
            /// <summary>
            /// Returns total number of added and visible parameters or only selected ones
            /// </summary>
            /// <param name="SelectedOnly">False for all visible parameters, default value. True for only visible and selected ones</param>
            public int ParametersCounter(bool SelectedOnly = false)
            {
                // An empty category counts 0.
                int _tmpCounter = 0;
                foreach (Element E in Elements)
                    _tmpCounter += E.ParametersCounter(SelectedOnly);
                return _tmpCounter;
            }
            /// <summary>
            /// Returns all added parameters, selected or not, and is visible only in Diagnosis
            /// </summary>
            public List<Parameter> TotalParameters
            {
                get
                {
                    // Builds a new list on every get, in element order. Adding to it does not
                    // change the category.
                    List<Parameter> _All_Parameters = new List<Parameter>();
                    foreach (Element E in Elements)
                        _All_Parameters.AddRange(E.TotalParameters);
                    return _All_Parameters;
                }
            }
            #endregion
        }
    }
}

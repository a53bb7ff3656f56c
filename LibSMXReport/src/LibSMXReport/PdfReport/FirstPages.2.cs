/*
 * Lays out the opening three A4 pages of a PDF report in the supplied Spire.Pdf document: a title
 * and sign-off page, a partner and installation description page, and a system components
 * checklist page. The drawing happens in the constructor, which adds the pages one after another
 * and addresses them as Pages[0], Pages[1] and Pages[2], so the document must arrive with no
 * pages. Most values come from the string dictionary, are blanked when missing or set to
 * placeholder text, and prefill fillable text boxes, while checkboxes are added for a reviewer to
 * tick. Captions are resolved through the translator with the stored language ID. The shared font,
 * brush and alignment fields set the look of all three pages.
 */
using Spire.Pdf;
using Spire.Pdf.Fields;
using Spire.Pdf.Graphics;
using System.Collections.Generic;
using System.Drawing;
using System;

namespace LibSMXReport.PdfReport
{

    /// <summary>
    /// Creating an instance is what writes the pages, because the constructor does all the drawing.
    /// The fields below are shared styling objects that the constructor reuses for every string,
    /// text box and checkbox it places.
    /// </summary>
    class FirstPages
    {
        /// <summary>
        /// Translator used for every caption, and on page 2 also for the raw dictionary values
        /// printed in the component rows. It is assigned from the constructor argument before the
        /// first Translate call, so it must not be null.
        /// </summary>
        public FastTranslate ft;
        /// <summary>
        /// Language passed unchanged to each Translate call, so all captions on the three pages
        /// come out in one language.
        /// </summary>
        public int LangID;

        /// <summary>
        /// Field initializers run before the constructor body, so every font already exists when
        /// drawing starts. The second PdfTrueTypeFont argument turns on Unicode mode, which lets
        /// translated captions outside the basic Latin range be drawn. This 25-point font is used
        /// only for the title and the line beneath it on page 0.
        /// </summary>
        public PdfTrueTypeFont FLarge = new PdfTrueTypeFont(new Font("Arial", 25, FontStyle.Regular), true);
        /// <summary>
        /// The 14-point fonts set page 0: the plain one for its labels and text boxes, and the bold
        /// underlined one for the section headings on all three pages.
        /// </summary>
        public PdfTrueTypeFont FBigger = new PdfTrueTypeFont(new Font("Arial", 14, FontStyle.Regular), true);
        public PdfTrueTypeFont FBiggerUnderline = new PdfTrueTypeFont(new Font("Arial", 14, FontStyle.Underline), true);
        public PdfTrueTypeFont FBiggerUnderlineBold = new PdfTrueTypeFont(new Font("Arial", 14, FontStyle.Bold | FontStyle.Underline), true);
        /// <summary>
        /// One black brush paints all text, and the page 2 underline pen is built from it, so
        /// changing it recolours both text and lines.
        /// </summary>
        public PdfBrush brush = PdfBrushes.Black;

        /// <summary>
        /// The 11-point fonts set the body of pages 1 and 2: bold for the captions and regular for
        /// the text inside the form fields.
        /// </summary>
        public PdfTrueTypeFont FNormalBold = new PdfTrueTypeFont(new Font("Arial", 11, FontStyle.Bold), true);
        public PdfTrueTypeFont FNormalBoldUnderline = new PdfTrueTypeFont(new Font("Arial", 11, FontStyle.Bold | FontStyle.Underline), true);
        public PdfTrueTypeFont FNormal = new PdfTrueTypeFont(new Font("Arial", 11, FontStyle.Regular), true);
        public PdfTrueTypeFont FSmall = new PdfTrueTypeFont(new Font("Arial", 9, FontStyle.Regular), true);

        /// <summary>
        /// The alignment decides how the x coordinate given to DrawString is read: as the left
        /// edge, the right edge or the centre of the text. The common layout right-aligns a label
        /// at x=240 and starts its box at x=250, so the label ends 10 points before the box
        /// whatever the length of the translation.
        /// </summary>
        public PdfStringFormat leftAlign = new PdfStringFormat(PdfTextAlignment.Left);
        public PdfStringFormat rightAlign = new PdfStringFormat(PdfTextAlignment.Right);
        public PdfStringFormat centerAlign = new PdfStringFormat(PdfTextAlignment.Center);

        /// <summary>
        /// Needs an empty document, a dictionary of report values and the static ReportGenerator
        /// flags already set. cfgtype and reportType choose the title and the page-count line, and
        /// dict must hold "Device Type", the only key read with no ContainsKey guard. Pages and
        /// form fields are added to doc in a fixed order, and that order ties field positions to
        /// page indices.
        /// </summary>
        public FirstPages(PdfDocument doc, Dictionary<string,string> dict, int Langid, FastTranslate p, string cfgtype, string reportType, string path)
        {
            // Both values are stored before any caption is translated, because every Translate
            // call below reads these fields rather than the parameters.
            LangID = Langid;
            ft = p;
            // The new page becomes index 0 only when doc has no pages yet. Any existing page would
            // instead receive the drawing that follows.
            doc.Pages.Add(PdfPageSize.A4);

            string label = "";

            // OEM "12" outranks cfgtype, so such a report gets that header even when cfgtype is
            // "OEM02". For "OEM02", "validation" is tested before "export", so a reportType
            // containing both words gets the validation header. Contains is case-sensitive, so
            // "Validation" falls through to the general header.
            if (dict.ContainsKey("OEM") && dict["OEM"] == "12")
            {
                label = ft.Translate("ID_HEADER_REPORT_TALTETO", LangID);
            } 
            else if (cfgtype == "OEM02")
            {               
                if (reportType.Contains("validation"))
                {
                    label = ft.Translate("ID_HEADER_REPORT_VALID", LangID);
                } 
                else if (reportType.Contains("export"))
                {
                    label = ft.Translate("ID_HEADER_REPORT_EXPORT", LangID);
                }
                else
                {
                    label = ft.Translate("ID_HEADER_REPORT", LangID);
                }
            } 
            else
            {
                label = ft.Translate("ID_HEADER_REPORT", LangID);
            }

            // The title is centred on x=247.5 at y=70. The line drawn 55 points lower uses the
            // same centre, so the two stay stacked.
            doc.Pages[0].Canvas.DrawString(label, FLarge, brush, 247.5f, 70, centerAlign);
            // The reset matters: when the compact branch below is skipped, the next DrawString
            // receives an empty string and nothing visible appears under the title.
            label = "";

            // This reads static state from ReportGenerator, so DeviceType and IsTOC must be set
            // before this constructor runs. Only a "compact" device outside TOC mode gets the part
            // marker. Other devices keep the empty label.
            if(ReportGenerator.DeviceType == "compact" && !ReportGenerator.IsTOC)
            {
                // This case wins over the report type: with cfgtype "OEM02" and reportType
                // "export", the label is a single space, which draws nothing visible.
                if ((dict.ContainsKey("OEM") && dict["OEM"] == "ServoOne") || cfgtype == "OEM02")
                {
                    label = " ";
                } 
                else if (reportType.Contains("export"))
                {
                    label = "2/3";
                } 
                else if (reportType.Contains("validation"))
                {
                    label = "3/3";
                }
                else label = "1/3";
            }
            doc.Pages[0].Canvas.DrawString(label, FLarge, brush, 247.5f, 125, centerAlign);

            // The date row follows the common layout: the translated caption is right-aligned at
            // x=240 and the value is left-aligned at x=250. Here the value is plain text, not a
            // form field.
            label = ft.Translate("ID_DATUM", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 185, rightAlign);
            // The current local time is used. In a .NET custom format string "/" stands for the
            // culture's date separator, so under a culture whose separator is "." the day, month
            // and year print separated by dots.
            label = System.DateTime.Now.ToString("dd/MM/yyyy");
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 250, 185, leftAlign);

            string s;
            if (!dict.ContainsKey("Fld_Des_EndCustomer") || dict["Fld_Des_EndCustomer"] == null || dict["Fld_Des_EndCustomer"].Trim() == "" || dict["Fld_Des_EndCustomer"].Trim() == "<null>" || dict["Fld_Des_EndCustomer"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_EndCustomer"];
            };
            label = ft.Translate("ID_ENDKUNDE", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 225, rightAlign);
            // Each text box is tied to its page at construction and named, here "EndCustomer". In
            // PDF forms, fields with the same name share one value, so this name keeps the box
            // separate from the page 1 box that shows the same key.
            PdfTextBoxField field = new PdfTextBoxField(doc.Pages[0], "EndCustomer");
            field.Font = FBigger;
            // An 18-point-high box fits one line of 14-point text. Multiline false together with
            // Scrollable false (the PDF DoNotScroll flag) makes the viewer refuse typed text
            // beyond the visible width.
            field.Bounds = new System.Drawing.RectangleF(250, 225, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            // The box becomes part of the form only through this Add. The field variable is
            // reassigned for the next box, so each box must be added before the variable is
            // reused.
            doc.Form.Fields.Add(field);

            if (!dict.ContainsKey("Fld_Des_Labelling") || dict["Fld_Des_Labelling"] == null || dict["Fld_Des_Labelling"].Trim() == "" || dict["Fld_Des_Labelling"].Trim() == "<null>" || dict["Fld_Des_Labelling"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                // The same Labelling value is read again for page 1, where it prefills a second,
                // independently named box.
                s = dict["Fld_Des_Labelling"];
            }; 
            label = ft.Translate("ID_ANLAGENBEZ", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 265, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_ANLAGENBEZ");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 265, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            if (!dict.ContainsKey("Fld_Des_Configuration") || dict["Fld_Des_Configuration"] == null || dict["Fld_Des_Configuration"].Trim() == "" || dict["Fld_Des_Configuration"].Trim() == "<null>" || dict["Fld_Des_Configuration"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Configuration"];
            }; 
            // Configuration and Comments get a colon appended here, while on page 1 the same
            // captions print without one.
            label = ft.Translate("ID_CONFIGURATION", LangID) + ":";
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 305, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_CONFIGURATION");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 305, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            if (!dict.ContainsKey("Fld_Des_Desc") || dict["Fld_Des_Desc"] == null || dict["Fld_Des_Desc"].Trim() == "" || dict["Fld_Des_Desc"].Trim() == "<null>" || dict["Fld_Des_Desc"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Desc"];
            }; 
            label = ft.Translate("ID_COMMENTS", LangID) + ":";
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 345, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_COMMENTS");
            field.Font = FBigger;
            // Comments gets a 75-point-high multiline box, so the viewer wraps longer text onto
            // further lines inside it.
            field.Bounds = new System.Drawing.RectangleF(250, 345, 190, 75);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = true;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            // Check notice
            label = ft.Translate("ID_ABNAHME", LangID);
            // The acceptance heading starts at x=0. Three reviewer blocks follow, each 80 points
            // below the last: a name box at y, a date box at y+20, and a signature line at y+60
            // (434/454/494, 514/534/574 and 594/614/654).
            doc.Pages[0].Canvas.DrawString(label, FBiggerUnderlineBold, brush, 0f, 420, leftAlign);

            // The reviewer name and date boxes carry numbered suffixes (1 to 3), so each
            // reviewer's entries hold their own values. No Text is set, so they start empty for
            // hand entry in the viewer.
            label = ft.Translate("ID_PRUEFER", LangID) + " 1:";
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 434, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_PRUEFER1");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 434, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            label = ft.Translate("ID_DATUM", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 454, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_DATUM1");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 454, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            label = ft.Translate("ID_UNTERSCHRIFT", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 494, rightAlign);
            s = "__________________"; //Signature cannot be typed by code, so it is best to print lines
            doc.Pages[0].Canvas.DrawString(s, FBigger, brush, 250, 494, leftAlign);

            label = ft.Translate("ID_PRUEFER", LangID) + " 2:";
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 514, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_PRUEFER2");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 514, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            label = ft.Translate("ID_DATUM", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 534, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_DATUM2");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 534, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            label = ft.Translate("ID_UNTERSCHRIFT", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 574, rightAlign);
            s = "__________________"; //Signature cannot be typed by code, so it is best to print lines
            doc.Pages[0].Canvas.DrawString(s, FBigger, brush, 250, 574, leftAlign);

            label = ft.Translate("ID_PRUEFER", LangID) + " 3:";
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 594, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_PRUEFER3");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 594, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            label = ft.Translate("ID_DATUM", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 614, rightAlign);
            field = new PdfTextBoxField(doc.Pages[0], "ID_DATUM3");
            field.Font = FBigger;
            field.Bounds = new System.Drawing.RectangleF(250, 614, 190, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            label = ft.Translate("ID_UNTERSCHRIFT", LangID);
            doc.Pages[0].Canvas.DrawString(label, FBigger, brush, 240, 654, rightAlign);
            s = "__________________"; //Signature cannot be typed by code, so it is best to print lines
            doc.Pages[0].Canvas.DrawString(s, FBigger, brush, 250, 654, leftAlign);



            // Partner information
            doc.Pages.Add(PdfPageSize.A4);

            // This second page is reached as index 1 only because exactly one page existed before
            // the Add above it.
            label = ft.Translate("ID_HEADER_PARTNER", LangID);
            doc.Pages[1].Canvas.DrawString(label, FBiggerUnderlineBold, brush, 0f, 0f, leftAlign);

            // The partner grid has three columns. Captions are right-aligned at x=70, 220 and 390,
            // each followed 5 points later by a 90-wide box at x=75, 225 and 395. The rows sit at
            // y=30, 48, 66 and 84, 18 points apart and equal to the box height, so the boxes touch
            // vertically.
            if (!dict.ContainsKey("Fld_Des_AKZ") || dict["Fld_Des_AKZ"] == null || dict["Fld_Des_AKZ"].Trim() == "" || dict["Fld_Des_AKZ"].Trim() == "<null>" || dict["Fld_Des_AKZ"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_AKZ"];
            }; 
            label = ft.Translate("ID_AKZ", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 70, 30, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_AKZ");
            // Captions on this page use the bold 11-point font, and the boxes use the regular one.
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(75, 30, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Version") || dict["Fld_Des_Version"] == null || dict["Fld_Des_Version"].Trim() == "" || dict["Fld_Des_Version"].Trim() == "<null>" || dict["Fld_Des_Version"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Version"];
            };
            label = ft.Translate("ID_VERSION", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 220, 30, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_VERSION");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(225, 30, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Installer") || dict["Fld_Des_Installer"] == null || dict["Fld_Des_Installer"].Trim() == "Fld_Des_Installer" || dict["Fld_Des_Installer"].Trim() == "<null>" || dict["Fld_Des_Installer"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Installer"];
            };
            label = ft.Translate("ID_ERRICHTER", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 390, 30, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_ERRICHTER");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(395, 30, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Phone1") || dict["Fld_Des_Phone1"] == null || dict["Fld_Des_Phone1"].Trim() == "" || dict["Fld_Des_Phone1"].Trim() == "<null>" || dict["Fld_Des_Phone1"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Phone1"];
            };
            label = ft.Translate("ID_TELEFON", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 70, 48, rightAlign);
            // Phone and fax boxes get a row number suffix, so the three phone/fax pairs stay
            // independent form values even though they share a caption.
            field = new PdfTextBoxField(doc.Pages[1], "ID_TELEFON1");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(75, 48, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Fax1") || dict["Fld_Des_Fax1"] == null || dict["Fld_Des_Fax1"].Trim() == "" || dict["Fld_Des_Fax1"].Trim() == "<null>" || dict["Fld_Des_Fax1"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Fax1"];
            };
            label = ft.Translate("ID_FAX", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 220, 48, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_FAX1");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(225, 48, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Installation") || dict["Fld_Des_Installation"] == null || dict["Fld_Des_Installation"].Trim() == "" || dict["Fld_Des_Installation"].Trim() == "<null>" || dict["Fld_Des_Installation"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Installation"];
            };
            label = ft.Translate("ID_ANLAGE", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 390, 48, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_ANLAGE");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(395, 48, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            if (!dict.ContainsKey("Fld_Des_Phone2") || dict["Fld_Des_Phone2"] == null || dict["Fld_Des_Phone2"].Trim() == "" || dict["Fld_Des_Phone2"].Trim() == "<null>" || dict["Fld_Des_Phone2"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Phone2"];
            };

            label = ft.Translate("ID_TELEFON", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 70, 66, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_TELEFON2");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(75, 66, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Fax2") || dict["Fld_Des_Fax2"] == null || dict["Fld_Des_Fax2"].Trim() == "" || dict["Fld_Des_Fax2"].Trim() == "<null>" || dict["Fld_Des_Fax2"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Fax2"];
            };

            label = ft.Translate("ID_FAX", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 220, 66, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_FAX2");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(225, 66, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            if (!dict.ContainsKey("Fld_Des_Customer") || dict["Fld_Des_Customer"] == null || dict["Fld_Des_Customer"].Trim() == "" || dict["Fld_Des_Customer"].Trim() == "<null>" || dict["Fld_Des_Customer"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Customer"];
            };

            label = ft.Translate("ID_KUNDE", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 390, 66, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_KUNDE");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(395, 66, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Phone3") || dict["Fld_Des_Phone3"] == null || dict["Fld_Des_Phone3"].Trim() == "" || dict["Fld_Des_Phone3"].Trim() == "<null>" || dict["Fld_Des_Phone3"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Phone3"];
            };
            label = ft.Translate("ID_TELEFON", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 70, 84, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_TELEFON3");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(75, 84, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Fax3") || dict["Fld_Des_Fax3"] == null || dict["Fld_Des_Fax3"].Trim() == "" || dict["Fld_Des_Fax3"].Trim() == "<null>" || dict["Fld_Des_Fax3"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Fax3"];
            };
            label = ft.Translate("ID_FAX", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 220, 84, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_FAX3");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(225, 84, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            if (!dict.ContainsKey("Fld_Des_Supplier") || dict["Fld_Des_Supplier"] == null || dict["Fld_Des_Supplier"].Trim() == "" || dict["Fld_Des_Supplier"].Trim() == "<null>" || dict["Fld_Des_Supplier"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Supplier"];
            };
            label = ft.Translate("ID_LIEFERANT", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 390, 84, rightAlign);
            field = new PdfTextBoxField(doc.Pages[1], "ID_LIEFERANT");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(395, 84, 90, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);






            // The description heading at y=110 sits just below the grid, whose last row ends at
            // 84+18=102.
            label = ft.Translate("ID_ANLAGENBESCHR", LangID);
            doc.Pages[1].Canvas.DrawString(label, FBiggerUnderlineBold, brush, 0f, 110, leftAlign);



            // Rows in this section put the caption at x=0 and a 300-wide box at x=150. The
            // single-line rows step 20 points from y=140 to y=240. Three 150-high multiline boxes
            // follow at y=260, 420 and 580, with 10-point gaps, and the last one ends at y=730.
            label = ft.Translate("ID_ERRICHTER", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 140, leftAlign);
            if (!dict.ContainsKey("Fld_Des_InstallerDesc") || dict["Fld_Des_InstallerDesc"] == null || dict["Fld_Des_InstallerDesc"].Trim() == "" || dict["Fld_Des_InstallerDesc"].Trim() == "<null>" || dict["Fld_Des_InstallerDesc"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_InstallerDesc"];
            };
            field = new PdfTextBoxField(doc.Pages[1], "ID_ERRICHTER2");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 140, 300, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);



            label = ft.Translate("ID_ANLAGENBEZ", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 160, leftAlign);
            if (!dict.ContainsKey("Fld_Des_Labelling") || dict["Fld_Des_Labelling"] == null || dict["Fld_Des_Labelling"].Trim() == "" || dict["Fld_Des_Labelling"].Trim() == "<null>" || dict["Fld_Des_Labelling"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Labelling"];
            };
            // "ID_ANLAGENBEZ2" differs from the page 0 name, so editing one box in a viewer leaves
            // the other unchanged even though both start with the Labelling value.
            field = new PdfTextBoxField(doc.Pages[1], "ID_ANLAGENBEZ2");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 160, 300, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            label = ft.Translate("ID_AUFSTELLUNGSORT", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 180, leftAlign);
            if (!dict.ContainsKey("Fld_Des_Location") || dict["Fld_Des_Location"] == null || dict["Fld_Des_Location"].Trim() == "" || dict["Fld_Des_Location"].Trim() == "<null>" || dict["Fld_Des_Location"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Location"];
            };
            field = new PdfTextBoxField(doc.Pages[1], "ID_AUFSTELLUNGSORT");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 180, 300, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            label = ft.Translate("ID_ENDKUNDE", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 200, leftAlign);
            if (!dict.ContainsKey("Fld_Des_EndCustomer") || dict["Fld_Des_EndCustomer"] == null || dict["Fld_Des_EndCustomer"].Trim() == "" || dict["Fld_Des_EndCustomer"].Trim() == "<null>" || dict["Fld_Des_EndCustomer"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_EndCustomer"];
            };
            // "ID_ENDKUNDE2" keeps this box apart from the "EndCustomer" box on page 0. Both are
            // prefilled from Fld_Des_EndCustomer.
            field = new PdfTextBoxField(doc.Pages[1], "ID_ENDKUNDE2");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 200, 300, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            label = ft.Translate("ID_CONFIGURATION", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 220, leftAlign);
            if (!dict.ContainsKey("Fld_Des_Configuration") || dict["Fld_Des_Configuration"] == null || dict["Fld_Des_Configuration"].Trim() == "" || dict["Fld_Des_Configuration"].Trim() == "<null>" || dict["Fld_Des_Configuration"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Configuration"];
            };
            field = new PdfTextBoxField(doc.Pages[1], "ID_CONFIGURATION");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 220, 300, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);

            label = ft.Translate("ID_CREATEDATE", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 240, leftAlign);
            if (!dict.ContainsKey("Fld_Des_Date") || dict["Fld_Des_Date"] == null || dict["Fld_Des_Date"].Trim() == "" || dict["Fld_Des_Date"].Trim() == "<null>" || dict["Fld_Des_Date"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                // Fld_Des_Date is shown exactly as supplied, with no parsing or reformatting. This
                // differs from the page 0 date, which is generated from the clock.
                s = dict["Fld_Des_Date"];
            };
            field = new PdfTextBoxField(doc.Pages[1], "ID_CREATEDATE");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 240, 300, 18);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = false;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            label = ft.Translate("ID_FUNKTIONSBESCHR", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 260, leftAlign);
            if (!dict.ContainsKey("Fld_Des_FunctionalCharacteristic") || dict["Fld_Des_FunctionalCharacteristic"] == null || dict["Fld_Des_FunctionalCharacteristic"].Trim() == "" || dict["Fld_Des_FunctionalCharacteristic"].Trim() == "<null>" || dict["Fld_Des_FunctionalCharacteristic"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_FunctionalCharacteristic"];
            };
            field = new PdfTextBoxField(doc.Pages[1], "ID_FUNKTIONSBESCHR");
            field.Font = FNormal;
            // This box and the two below it are 150 high and multiline, giving room for wrapped
            // paragraphs, unlike the 18-high single-line rows above.
            field.Bounds = new System.Drawing.RectangleF(150, 260, 300, 150);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = true;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            label = ft.Translate("ID_COMMENTS", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 420, leftAlign);
            if (!dict.ContainsKey("Fld_Des_Desc") || dict["Fld_Des_Desc"] == null || dict["Fld_Des_Desc"].Trim() == "" || dict["Fld_Des_Desc"].Trim() == "<null>" || dict["Fld_Des_Desc"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Desc"];
            };
            // "ID_COMMENTS2" keeps this box apart from the page 0 comments box, and both start
            // from Fld_Des_Desc.
            field = new PdfTextBoxField(doc.Pages[1], "ID_COMMENTS2");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 420, 300, 150);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = true;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            label = ft.Translate("ID_HARDWARE", LangID);
            doc.Pages[1].Canvas.DrawString(label, FNormalBold, brush, 0f, 580, leftAlign);
            if (!dict.ContainsKey("Fld_Des_Hardware") || dict["Fld_Des_Hardware"] == null || dict["Fld_Des_Hardware"].Trim() == "" || dict["Fld_Des_Hardware"].Trim() == "<null>" || dict["Fld_Des_Hardware"].Trim() == "<empty>")
            {
                s = "";
            }
            else
            {
                s = dict["Fld_Des_Hardware"];
            };
            field = new PdfTextBoxField(doc.Pages[1], "ID_HARDWARE");
            field.Font = FNormal;
            field.Bounds = new System.Drawing.RectangleF(150, 580, 300, 150);
            field.BorderWidth = 0.75f;
            field.BorderStyle = PdfBorderStyle.Solid;
            field.Text = s;
            field.Multiline = true;
            field.Scrollable = false;
            doc.Form.Fields.Add(field);


            // Firmware informations
            doc.Pages.Add(PdfPageSize.A4);

            label = ft.Translate("ID_SYSTEM_COMPONENTS", LangID) + ":";
            // Page 2 is addressed as index 2, relying on the two earlier Adds in this constructor
            // being the only pages in the document.
            doc.Pages[2].Canvas.DrawString(label, FBiggerUnderlineBold, brush, 0f, 0f, leftAlign);

            // The bold intro is followed by three fixed check rows at y=60, 90 and 120. Each has a
            // caption at x=30 and a 10x10 checkbox at x=400. Checked is never set, so they are
            // meant to be ticked in the viewer.
            label = ft.Translate("ID_HEAD_CHECK1", LangID);
            doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 0f, 20, leftAlign);

            label = ft.Translate("ID_HEAD_CHECK2", LangID);
            doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 30f, 60, leftAlign);
            // Despite the variable name, this is a checkbox field. Style Check draws a tick when
            // the box is on. Each field takes the name of its caption ID, which keeps names unique
            // across the rows.
            PdfCheckBoxField radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_HEAD_CHECK2");
            radioButton.Bounds = new RectangleF(400, 60, 10, 10);
            radioButton.BorderWidth = 0.75f;
            radioButton.Style = PdfCheckBoxStyle.Check;
            doc.Form.Fields.Add(radioButton);

            label = ft.Translate("ID_HEAD_CHECK3", LangID);
            doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 30f, 90, leftAlign);
            radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_HEAD_CHECK3");
            radioButton.Bounds = new RectangleF(400, 90, 10, 10);
            radioButton.BorderWidth = 0.75f;
            radioButton.Style = PdfCheckBoxStyle.Check;
            doc.Form.Fields.Add(radioButton);

            label = ft.Translate("ID_HEAD_CHECK4", LangID);
            doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 30f, 120, leftAlign);
            radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_HEAD_CHECK4");
            radioButton.Bounds = new RectangleF(400, 120, 10, 10);
            radioButton.BorderWidth = 0.75f;
            radioButton.Style = PdfCheckBoxStyle.Check;
            doc.Form.Fields.Add(radioButton);

            // Standard firmware
            float  Index = 180f; // starting height to write in the document
            // Every component row below has the same shape. A bold caption is right-aligned at
            // x=180, and the value is centred at x=285 over an underline running from 182 to 395
            // at Index+13. The ident caption ends at x=395 at Index+15, with a checkbox just to
            // its right at (400, Index+15). Index then grows by 50, so absent optional rows leave
            // no gap.
            label = ft.Translate("ID_HEAD_DEVICE", LangID);
            doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign);
            PdfPen pen = new PdfPen(brush, 0.75f); // String box underline 
            doc.Pages[2].Canvas.DrawLine(pen, 182, Index+13, 395, Index+13);
            // The indexer throws KeyNotFoundException if "Device Type" is missing, because this is
            // the only page 2 key read without a ContainsKey check. The value is passed through
            // Translate, the same as a caption ID.
            label = ft.Translate(dict["Device Type"], LangID);
            doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
            label = ft.Translate("ID_HEAD_IDENT", LangID);
            doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
            radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_HEAD_DEVICE");
            radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
            radioButton.BorderWidth = 0.75f;
            radioButton.Style = PdfCheckBoxStyle.Check;
            doc.Form.Fields.Add(radioButton);
            // Worked trace: the device row is at 180. With all seven optional rows present, they
            // land at 230, 280, 330, 380, 430, 480 and 530. The last checkbox sits at 545, which
            // still fits on an A4 page.
            Index = Index + 50;

            // Serial
            if (dict.ContainsKey("FIRMWARE_SERIAL"))
            {
                // The serial row appears only when the value is non-empty and not exactly
                // "<empty>". Unlike the text boxes earlier, no Trim is applied here.
                if (dict["FIRMWARE_SERIAL"].Length != 0 && dict["FIRMWARE_SERIAL"] != "<empty>")
                {
                    label = ft.Translate("ID_SERIAL", LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign);
                    doc.Pages[2].Canvas.DrawLine(pen, 182, Index + 13, 395, Index + 13);
                    label = ft.Translate(dict["FIRMWARE_SERIAL"], LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
                    label = ft.Translate("ID_HEAD_IDENT", LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
                    radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_SERIAL");
                    radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
                    radioButton.BorderWidth = 0.75f;
                    radioButton.Style = PdfCheckBoxStyle.Check;
                    doc.Form.Fields.Add(radioButton);
                    Index = Index + 50;
                }
            }

            // CRC Devive config

            if (dict.ContainsKey("CRC Device Config"))
            {
                label = ft.Translate("ID_CRC_DEVICE_CFG", LangID); // CRC Dev config
                doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign);
                doc.Pages[2].Canvas.DrawLine(pen, 182, Index + 13, 395, Index + 13);
                // The translated value is parsed as an unsigned decimal to add a hex form. "255"
                // prints as "255 (0xFF)". Text that does not parse, such as "-1", "FF" or an empty
                // string, leaves d at 0 and prints with "(0x0)".
                label = ft.Translate(dict["CRC Device Config"], LangID);
                uint d;
                uint.TryParse(label, out d);
                label = label + " (0x" + d.ToString("X") + ")";
                doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
                label = ft.Translate("ID_HEAD_IDENT", LangID);
                doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
                radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_CRC_DEVICE_CFG");
                radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
                radioButton.BorderWidth = 0.75f;
                radioButton.Style = PdfCheckBoxStyle.Check;
                doc.Form.Fields.Add(radioButton);
                Index = Index + 50;
            }
        

            // CRC Parameter 
            if (dict.ContainsKey("CRC Parameter") && dict["CRC Parameter"] != "<null>")
            {
                label = ft.Translate("ID_CRC_PARAM", LangID);
                doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign);
                doc.Pages[2].Canvas.DrawLine(pen, 182, Index + 13, 395, Index + 13);
                label = ft.Translate(dict["CRC Parameter"], LangID);
                uint q;
                // The same decimal-to-hex suffix applies. For example, "4096" prints as "4096
                // (0x1000)".
                uint.TryParse(label, out q);
                label = label + " (0x" + q.ToString("X") + ")";
                doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
                label = ft.Translate("ID_HEAD_IDENT", LangID);
                doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
                radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_CRC_PARAM");
                radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
                radioButton.BorderWidth = 0.75f;
                radioButton.Style = PdfCheckBoxStyle.Check;
                doc.Form.Fields.Add(radioButton);
                Index = Index + 50;
            }

            // CRC Program
            if (!dict.ContainsKey("Vendor") || dict["Vendor"] != "15") {
                // A Vendor of exactly "15" hides the CRC Program, Extension Devices and Axis Count
                // rows. A missing Vendor key, or any other value, leaves them eligible, and each
                // still needs its own key.
                if (dict.ContainsKey("CRC Program"))
                {
                    label = ft.Translate("ID_CRC_PROG", LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign);
                    doc.Pages[2].Canvas.DrawLine(pen, 182, Index + 13, 395, Index + 13);
                    label = ft.Translate(dict["CRC Program"], LangID);
                    uint f;
                    uint.TryParse(label, out f);
                    // If the value does not parse, f stays 0 and the suffix reads "(0x0)".
                    label = label + " (0x" + f.ToString("X") + ")";
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
                    label = ft.Translate("ID_HEAD_IDENT", LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
                    radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_CRC_PROG");
                    radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
                    radioButton.BorderWidth = 0.75f;
                    radioButton.Style = PdfCheckBoxStyle.Check;
                    doc.Form.Fields.Add(radioButton);
                    Index = Index + 50;
                }
            }

            if (!dict.ContainsKey("Vendor") || dict["Vendor"] != "15") {
                // This is the Vendor gate for the extension row. The value is shown as translated
                // text, with no hex suffix.
                if (dict.ContainsKey("Extension Devices"))
                {
                    label = ft.Translate("ID_HEAD_EXT", LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign);
                    doc.Pages[2].Canvas.DrawLine(pen, 182, Index + 13, 395, Index + 13);
                    label = ft.Translate(dict["Extension Devices"], LangID); //The contents of this input depends on the type of product
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
                    label = ft.Translate("ID_HEAD_IDENT", LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
                    radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_HEAD_EXT");
                    radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
                    radioButton.BorderWidth = 0.75f;
                    radioButton.Style = PdfCheckBoxStyle.Check;
                    doc.Form.Fields.Add(radioButton);
                    Index = Index + 50;
                }
            }

            // The upload counter row is not gated by Vendor. It appears whenever the key exists,
            // even with an empty value.
            if (dict.ContainsKey("FIRMWARE_UPLOAD_CNT"))
            {
                label = ft.Translate("ID_UPLOADCOUNTER", LangID); 
                doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign); 
                doc.Pages[2].Canvas.DrawLine(pen, 182, Index + 13, 395, Index + 13);
                label = ft.Translate(dict["FIRMWARE_UPLOAD_CNT"], LangID);
                doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
                label = ft.Translate("ID_HEAD_IDENT", LangID);
                doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
                radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_UPLOADCOUNTER");
                radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
                radioButton.BorderWidth = 0.75f;
                radioButton.Style = PdfCheckBoxStyle.Check;
                doc.Form.Fields.Add(radioButton);
                Index = Index + 50;
            }

            if (!dict.ContainsKey("Vendor") || dict["Vendor"] != "15") 
            {
                // The axis count row shares the Vendor gate. It is the last possible row, so with
                // every key present it sits at Index 530.
                if (dict.ContainsKey("Axis Count"))
                {
                    label = ft.Translate("ID_AXISCOUNT", LangID); // Axis Number
                    doc.Pages[2].Canvas.DrawString(label, FNormalBold, brush, 180, Index, rightAlign);
                    doc.Pages[2].Canvas.DrawLine(pen, 182, Index + 13, 395, Index + 13);
                    label = ft.Translate(dict["Axis Count"], LangID); //The contents of this input depends on the type of product
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 285, Index, centerAlign);
                    label = ft.Translate("ID_HEAD_IDENT", LangID);
                    doc.Pages[2].Canvas.DrawString(label, FNormal, brush, 395, Index + 15, rightAlign);
                    radioButton = new PdfCheckBoxField(doc.Pages[2], "ID_AXISCOUNT");
                    radioButton.Bounds = new RectangleF(400, Index + 15, 10, 10);
                    radioButton.BorderWidth = 0.75f;
                    radioButton.Style = PdfCheckBoxStyle.Check;
                    doc.Form.Fields.Add(radioButton);
                    Index = Index + 50;
                }
            }
        }

        public void AfterTextAXIS(PdfDocument doc)
        {

        }

        public void AfterTextAXIS2(PdfDocument doc)
        {

        }

        public void AfterTextSLS(PdfDocument doc)
        {

        }

        public void AfterTextSLP(PdfDocument doc)
        {

        }

        public void AfterTextSSX(PdfDocument doc)
        {

        }

        public void AfterTextSLI(PdfDocument doc)
        {

        }

        public void AfterTextANALOG(PdfDocument doc) 
        {

        }
    }
}

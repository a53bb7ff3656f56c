/*
 * Holds a project's descriptive text, a lock flag for each text field and the option switches for
 * the MIRENO steps, all as public fields. Because it is a struct, assigning it or passing it by
 * value copies every field, so changing the copy leaves the source unchanged. In a default
 * instance every string is null and every flag false.
 */
using System;
using System.Windows.Forms;
using SimplePackage;
using MXAPI;

namespace LorbeRex
{
    public struct Description
    {
        public String Installation;
        public String Customer;
        public String Supplier;
        public String Installer;
        public String Version;
        public String Phone1;
        public String Phone2;
        public String Phone3;
        public String Phone4;
        public String AKZ;
        public String Fax1;
        public String Fax2;
        public String Fax3;
        public String Fax4;
        public String FunctionalCharacteristic;
        public String Desc;
        public String EndCustomer;
        public String Labelling;
        public String Location;
        public String InstallerDesc;
        public String Configuration;
        /// <summary>
        /// Date is kept as free text, so no date format is checked or enforced here.
        /// </summary>
        public String Date;
        public String Hardware;

        /// <summary>
        /// Each lock flag pairs by name with the text field above it, for example PhoneLock1 with
        /// Phone1, and a flag added here needs its text field added too.
        /// </summary>
        public bool InstallationLock;
        public bool CustomerLock;
        public bool SupplierLock;
        public bool InstallerLock;
        public bool VersionLock;
        public bool PhoneLock1;
        public bool PhoneLock2;
        public bool PhoneLock3;
        public bool PhoneLock4;
        public bool AKZLock;
        public bool FaxLock1;
        public bool FaxLock2;
        public bool FaxLock3;
        public bool FaxLock4;
        public bool FunctionalCharacteristicLock;
        public bool DescLock;
        public bool EndCustomerLock;
        public bool LabellingLock;
        public bool LocationLock;
        public bool InstallerDescLock;
        public bool ConfigurationLock;
        public bool DateLock;
        public bool HardwareLock;

        /// <summary>
        /// Options for the MIRENO steps. MIRENOGenerateMIRENOReportType is kept beside MIRENOGenerateMIRENOReport.
        /// </summary>
        public bool MIRENOSaveProject;
        public bool MIRENOSendConfiguration;
        public bool MIRENOSendPRF;
        public bool MIRENOSendPDF;
        public bool MIRENOSendSMF;
        public bool MIRENOGenerateMIRENOReport;
        /// <summary>
        /// The report type is free text, so no set of allowed values is enforced here.
        /// </summary>
        public String MIRENOGenerateMIRENOReportType;
        public bool MIRENOGenerateCompleteReport;
        public bool MIRENOLockConfiguration;
        public bool  MIRENOAllowCP;

    }
}

/*
 * Holds the settings and results for one check as a plain mutable object. Each public property is
 * a get/set pair over its own private field, with no validation, conversion or side effects.
 * Nothing in the class reads one property to compute another, so values change only when a caller
 * assigns them, and assignment order does not matter. Unassigned members keep the C# defaults:
 * null for strings, 0 for the int and doubles, and false for the bools. Settings for registry,
 * file, event log, shell command and other checks sit side by side on the same type, so callers
 * must know which ones apply to a given instance.
 */
using System;

namespace PC_Check
{
    /// <summary>
    /// Only the implicit parameterless constructor exists. new Check() therefore yields an instance
    /// with every member at its default, and object initializers can fill in just the properties a
    /// caller needs.
    /// </summary>
    public class Check
    {
        /// <summary>
        /// Backs Nummer. An unassigned instance reads 0 here, which cannot be told apart from an
        /// explicit 0.
        /// </summary>
        int privnummer;
        string privType;
        /// <summary>
        /// ErrorValue, ResultDouble and WarningValue are stored exactly as given, with no
        /// comparison in this class. Deciding whether a result crosses a threshold is left to the
        /// code that reads them. All three default to 0.0, so an unset threshold equals an unset
        /// result.
        /// </summary>
        double privErrorValue;
        double privResultDouble;
        double privWarningValue;
        string privUserDefined1;
        string privExplainHeadline;
        string privExplainText;
        string privExplainLink;
        string privLabelDesc;
        string privLabelResult;
        string privLabelButtonText;

        /// <summary>
        /// The setter accepts any int, negative values included, and does not check for uniqueness
        /// against other instances.
        /// </summary>
        public int Nummer
        {
            get { return privnummer; }
            set { privnummer = value; }
        }

        public string Type
        {
            get { return privType; }
            set { privType = value; }
        }

        public string LabelDescText
        {
            get { return privLabelDesc; }
            set { privLabelDesc = value; }
        }

        public string LabelResultText
        {
            get { return privLabelResult; }
            set { privLabelResult = value; }
        }

        public double ResultDouble
        {
            get { return privResultDouble; }
            set { privResultDouble = value; }
        }

        public string LabelButtonText
        {
            get { return privLabelButtonText; }
            set { privLabelButtonText = value; }
        }

        public double WarningValue
        {
            get { return privWarningValue; }
            set { privWarningValue = value; }
        }

        public double ErrorValue
        {
            get { return privErrorValue; }
            set { privErrorValue = value; }
        }

        public string UserDefined1
        {
            get { return privUserDefined1; }
            set { privUserDefined1 = value; }
        }

        public string ExplainHeadline
        {
            get { return privExplainHeadline; }
            set { privExplainHeadline = value; }
        }

        public string ExplainText
        {
            get { return privExplainText; }
            set { privExplainText = value; }
        }

        public string ExplainLink
        {
            get { return privExplainLink; }
            set { privExplainLink = value; }
        }

        /// <summary>
        /// The backing fields for this property and the five after it are declared further down. C#
        /// resolves class members regardless of declaration order, so moving those fields does not
        /// change behaviour.
        /// </summary>
        public string ExplainLink1Text
        {
            get { return privExplainLink1Text; }
            set { privExplainLink1Text = value; }
        }

        public string ExplainLink2Text
        {
            get { return privExplainLink2Text; }
            set { privExplainLink2Text = value; }
        }

        public string ExplainLink3Text
        {
            get { return privExplainLink3Text; }
            set { privExplainLink3Text = value; }
        }

        /// <summary>
        /// The class does not tie ExplainLink1Program to ExplainLink1Text, or either one to the
        /// others. Each is set and read on its own, and any of them can be null while its
        /// neighbours are set.
        /// </summary>
        public string ExplainLink1Program
        {
            get { return privExplainLink1Program; }
            set { privExplainLink1Program = value; }
        }

        public string ExplainLink2Program
        {
            get { return privExplainLink2Program; }
            set { privExplainLink2Program = value; }
        }

        public string ExplainLink3Program
        {
            get { return privExplainLink3Program; }
            set { privExplainLink3Program = value; }
        }

        string privExplainLink1Program;
        string privExplainLink2Program;
        string privExplainLink3Program;

        string privExplainLink1Text;
        string privExplainLink2Text;
        string privExplainLink3Text;

        string privTcpPort;

        /// <summary>
        /// The port is kept as text and is never parsed here, so values such as "abc" or "70000"
        /// are stored unchanged. Numeric conversion, and any handling of its failure, belongs to
        /// whatever reads this property.
        /// </summary>
        public string TcpPort
        {
            get { return privTcpPort; }
            set { privTcpPort = value; }
        }

        string privProcess;

        public string Process
        {
            get { return privProcess; }
            set { privProcess = value; }
        }

        string privService;

        public string Service
        {
            get { return privService; }
            set { privService = value; }
        }

        string privHost;

        public string Host
        {
            get { return privHost; }
            set { privHost = value; }
        }

        string privAdGroup;

        public string AdGroup
        {
            get { return privAdGroup; }
            set { privAdGroup = value; }
        }

        string privUrl1;

        /// <summary>
        /// The URLs are plain strings rather than Uri objects, so no format check happens on
        /// assignment.
        /// </summary>
        public string Url1
        {
            get { return privUrl1; }
            set { privUrl1 = value; }
        }

        string privUrl2;

        public string Url2
        {
            get { return privUrl2; }
            set { privUrl2 = value; }
        }

        string privUrl3;

        public string Url3
        {
            get { return privUrl3; }
            set { privUrl3 = value; }
        }

        /// <summary>
        /// Drives and Devices are each a single string. Any splitting into several items is up to
        /// the callers.
        /// </summary>
        string privDrives;
        string privDevices;

        public string Drives
        {
            get { return privDrives; }
            set { privDrives = value; }
        }

        public string Devices
        {
            get { return privDevices; }
            set { privDevices = value; }
        }

        //More Details related
        bool privAlwaysShowExplainButton;

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool AlwaysShowExplainButton
        {
            get { return privAlwaysShowExplainButton; }
            set { privAlwaysShowExplainButton = value; }
        }

        string privExplainButtonsText;

        public string ExplainButtonsText
        {
            get { return privExplainButtonsText; }
            set { privExplainButtonsText = value; }
        }

        string privLocalGroup;

        //LocalGroup related
        public string LocalGroup
        {
            get { return privLocalGroup; }
            set { privLocalGroup = value; }
        }

        //Registry related
        string privRegistryKey;
        /// <summary>
        /// RegistryExpected is held as text whatever type the registry value actually has, such as
        /// a DWORD or a string. Any conversion needed for a comparison is the reader's job.
        /// </summary>
        string privRegistryAttribute;
        string privRegistryExpected;

        public string RegistryKey
        {
            get { return privRegistryKey; }
            set { privRegistryKey = value; }
        }

        public string RegistryAttribute
        {
            get { return privRegistryAttribute; }
            set { privRegistryAttribute = value; }
        }

        public string RegistryExpected
        {
            get { return privRegistryExpected; }
            set { privRegistryExpected = value; }
        }

        //File related
        string privFilename;
        string privFoldername;

        /// <summary>
        /// Filename and Foldername are independent strings. The class neither combines them into a
        /// path nor checks that either exists.
        /// </summary>
        public string Filename
        {
            get { return privFilename; }
            set { privFilename = value; }
        }

        public string Foldername
        {
            get { return privFoldername; }
            set { privFoldername = value; }
        }

        bool privLargeWindow;

        public bool LargeWindow
        {
            get { return privLargeWindow; }
            set { privLargeWindow = value; }
        }

        string privFileContent;

        public string FileContent
        {
            get { return privFileContent; }
            set { privFileContent = value; }
        }

        bool privReverse;

        /// <summary>
        /// This is only a stored flag, defaulting to false. Setting it does not alter any other
        /// property of this instance.
        /// </summary>
        public bool Reverse
        {
            get { return privReverse; }
            set { privReverse = value; }
        }

        //Eventlog related
        string privEventlogType;
        string privEventlogSeverity;
        string privEventlogIds;
        /// <summary>
        /// The time range is kept as unparsed text, as are the event log IDs and severity.
        /// Interpreting their format is left to the consumer.
        /// </summary>
        string privEventlogTimerange;

        public string EventlogType
        {
            get { return privEventlogType; }
            set { privEventlogType = value; }
        }

        public string EventlogSeverity
        {
            get { return privEventlogSeverity; }
            set { privEventlogSeverity = value; }
        }

        public string EventlogIds
        {
            get { return privEventlogIds; }
            set { privEventlogIds = value; }
        }

        public string EventlogTimerange
        {
            get { return privEventlogTimerange; }
            set { privEventlogTimerange = value; }
        }

        string privExpectedText;

        public string ExpectedText
        {
            get { return privExpectedText; }
            set { privExpectedText = value; }
        }

        //ShellCommand related
        string privCommand;

        /// <summary>
        /// The command text is stored verbatim; nothing here splits it into arguments or runs it.
        /// </summary>
        public string Command
        {
            get { return privCommand; }
            set { privCommand = value; }
        }

        bool privShowUniversalWindow;

        /// <summary>
        /// Defaults to false, like LargeWindow and AlwaysShowExplainButton. An instance that never
        /// sets it reads as off.
        /// </summary>
        public bool ShowUniversalWindow
        {
            get { return privShowUniversalWindow; }
            set { privShowUniversalWindow = value; }
        }

        string privAlternateOkText;
        string privAlternateErrorText;

        /// <summary>
        /// Both alternate texts stay null unless assigned, so readers must handle null as well as
        /// empty strings.
        /// </summary>
        public string AlternateOkText
        {
            get { return privAlternateOkText; }
            set { privAlternateOkText = value; }
        }

        public string AlternateErrorText
        {
            get { return privAlternateErrorText; }
            set { privAlternateErrorText = value; }
        }

        string privWindowTitle;

        public string WindowTitle
        {
            get { return privWindowTitle; }
            set { privWindowTitle = value; }
        }

        string privCertificates;

        /// <summary>
        /// Certificates, like Wlans below, is one string with no structure imposed by this class.
        /// </summary>
        public string Certificates
        {
            get { return privCertificates; }
            set { privCertificates = value; }
        }

        string privWlans;

        public string Wlans
        {
            get { return privWlans; }
            set { privWlans = value; }
        }
    }
}

using System;
using System.Xml.Serialization;
using TorraBex.CncWood.ExporterConfiguration.AdvancedSettingsSelection;
using TorraBex.CncWood.ExporterConfiguration.ElementMarking;
using TorraBex.CncWood.ExporterConfiguration.FileNamings;
using TorraBex.CncWood.ExporterConfiguration.OrderFramesBy;
using TorraBex.CncWood.Service.Config;
using TorraBex.ElementExtentions;
using TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using TorraBex.Utilities.FileUtils;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>A named, saved export setup.</summary>
    public class ExportConfiguration
    {
        private string _objectNumberValue;
        private string _projectNameValue;

        public string ConfigurationName { get; set; }
        public string GUID { get; set; } = Guid.NewGuid().ToString();
        public bool IsPredefinedConfig { get; set; }

        public ProjectInfoConfig ProjectInfo { get; set; } = new ProjectInfoConfig();
        public AssemblyStationConfig AssemblyStationConfig { get; set; } = new AssemblyStationConfig();
        public FrameElementsConfig FrameElementsConfig { get; set; } = new FrameElementsConfig();
        public DetailsExportSetup DetailsExportSetup { get; set; } = new DetailsExportSetup();
        public FileNamingConfig FileNamingConfig { get; set; } = new FileNamingConfig();
        public FileNamingConfigByParams FileNamingConfigByParams { get; set; } = new FileNamingConfigByParams();
        public FramesOrderBy FramesOrderingSetup { get; set; } = new FramesOrderBy();
        public FramesOrderBy MembersOrderingSetup { get; set; } = new FramesOrderBy();
        public ExportUnits Units { get; set; } = ExportUnits.Millimeters;
        public CNCMarkingConfig MarkingConfig { get; set; } = new CNCMarkingConfig();
        public SheathingTrimmingConfiguration SheathingTrimmingConfig { get; set; } = new SheathingTrimmingConfiguration();

        /// <summary>The decimals the exported lengths are rounded to.</summary>
        public int RoundingPrecision { get; set; } = 2;

        /// <summary>The folder the files are written to.</summary>
        public string ExportFolder { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        [XmlIgnore]
        public DocumentContainer DocH { get; set; }

        /// <summary>Whether the machine exported for names its files by a prefix.</summary>
        [XmlIgnore]
        public bool FileNamingVmVisible { get; set; } = !MachineTakesDetails();

        [XmlIgnore]
        public FileNamingViewModel FileNamingVm { get; set; }

        [XmlIgnore]
        public ElementMarkingConfigSelectionViewModel ElementMarkingVM { get; set; }

        [XmlIgnore]
        public AdvancedConfigSelectionViewModel AdvancedConfigSelectionVM { get; set; }

        /// <summary>The value of the Project Information parameter chosen as the project number.</summary>
        [XmlIgnore]
        public string ObjectNumberValue
        {
            get => _objectNumberValue ?? ProjectInfo.GetParameterValue(DocH?.Doc, ProjectInfo.ObjectNumberParameter);
            set => _objectNumberValue = value;
        }

        /// <summary>The value of the Project Information parameter chosen as the project name.</summary>
        [XmlIgnore]
        public string ProjectNameValue
        {
            get => _projectNameValue ?? ProjectInfo.GetParameterValue(DocH?.Doc, ProjectInfo.ProjectNameParameter);
            set => _projectNameValue = value;
        }

        /// <summary>
        /// Writes the configuration to the configurations folder: under the given name, which the file then
        /// holds, or with an empty name under its own name. The object keeps its name.
        /// </summary>
        public void Persist(string name)
        {
            var ownName = ConfigurationName;
            if (!string.IsNullOrEmpty(name))
            {
                ConfigurationName = name;
            }

            try
            {
                XmlFileUtils.Write(ExportConfigRepository.GetConfigFilePath(ConfigurationName), this);
            }
            finally
            {
                ConfigurationName = ownName;
            }
        }

        /// <summary>Shows the settings that the machine exported for takes.</summary>
        public static ExportConfiguration ManageConfigBySaw(ExportConfiguration config)
        {
            config.DetailsExportSetup.ExportDetailsVisible = MachineTakesDetails();
            config.FileNamingVmVisible = !MachineTakesDetails();
            return config;
        }

        /// <summary>The Spida saw takes neither details nor names by parameters: its files are named by a prefix.</summary>
        internal static bool MachineTakesDetails()
        {
            return Core.SawType != CncType.SpidaSawCSFormat;
        }
    }
}

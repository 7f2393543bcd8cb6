/*
 * Runs the export configuration window. It loads the stored export configurations into the combo
 * box, prepares each one against the current document, and binds the selected one to the tree
 * window through a view model built anew each time. The Save, Save As, Rename and Delete handlers
 * persist through the configuration objects and then call Reload, which rebuilds the list and
 * reselects by DefaultConfigName. Reload and the SelectionChanged handler share the _refresh flag,
 * so the list can be rebuilt without rebinding the form. GetCurentConfig is the one place that
 * attaches view models and ordering providers, and every binding goes through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TorraBex.CncUtils.BuisnessLogic.Providers;
using TorraBex.CncUtils.Model.FileNamimg;
using TorraBex.CncWood.BuisnessLogic.Providers;
using TorraBex.CncWood.ExporterConfiguration;
using TorraBex.CncWood.ExporterConfiguration.AdvancedSettingsSelection;
using TorraBex.CncWood.ExporterConfiguration.ElementMarking;
using TorraBex.CncWood.ExporterConfiguration.FileNamings;
using TorraBex.CncWood.ExporterConfiguration.OrderFramesBy;
using TorraBex.CncWood.UI.Configuration.MainExportConfiguration.Models;
using TorraBex.CommonControls.UI.GetValueViews;
using TorraBex.CommonControls.UI.TreeConfiguration;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.CommonControls.UI.TreeConfiguration.Configuration;
using TorraBex.ElementExtentions;
using TorraBex.Repository.Common;
using TorraBex.Repository.Configuration;
using TorraBex.Revit.Extentions.Utilities;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;
using TorraBex.Utilities;
using TorraBex.Utilities.FileUtils;
using Ac.Mui;
using System.Windows.Forms;
using System.IO;
using TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace TorraBex.CncWood.UI.Configuration.MainExportConfiguration.Controllers
{
    /// <summary>
    /// Owns the combo box of configurations and the window's menu and button handlers for one tree
    /// configuration window and one document container.
    /// </summary>
    public class MainExportConfigManager : ConfigManagerBase, IConfigManagerVM<MainExportConfigTreeWindowVM>
    {
        /// <summary>
        /// Document container. It is handed to every listed configuration and to the ordering
        /// providers, so all of them read parameters from the same document.
        /// </summary>
        private DocumentContainer _docH;
        /// <summary>
        /// Stays null unless the saw type is one of the four checked in the constructor. It is
        /// passed as is into every window view model.
        /// </summary>
        private FileNamingPartsFiller _fileNamingPartsFiller;
        /// <summary>
        /// Repository rooted at PathToConfigs. Reload calls ReLoad on it before it lists
        /// configurations again.
        /// </summary>
        private ExportConfigRepository _repository;
        /// <summary>
        /// By default refresh form controls when Cb Config selection is changed
        /// till MainExportConfigManager constructor is not completed
        /// </summary>
        private bool _refresh = true;

        /// <summary>
        /// Event handlers are attached before ItemsSource is set. So the later SelectedItem
        /// assignment already raises ComboBox_SelectionChanged, which binds the form because
        /// _refresh starts as true.
        /// </summary>
        public MainExportConfigManager(TreeConfigMainWindow form, DocumentContainer docH) : base(docH.Doc, form)
        {
            _docH = docH;
            // Only these four saw types get a file naming parts filler. For any other type the
            // window view models receive null.
            if (Core.SawType == CncType.AcPlus || Core.SawType == CncType.AcEngineering_TimberJack
                || Core.SawType == CncType.SawBlade || Core.SawType == CncType.TimberLink)
            {
                _fileNamingPartsFiller = new FileNamingPartsFiller(docH);
            }
            PathToConfigs = ExportConfigRepository.GetPath();
            _repository = new ExportConfigRepository(PathToConfigs);

            // Takes the configuration list from the repository. The list supports Add and Find, so
            // the default entry can be appended and the default selection looked up below.
            var configsToShow = _repository.GetConfigBaseInfo(false);
            DefaultConfigName = _repository.DefaultConfigInfo.ConfigurationName;
            CbConfigs = Window.cbConfigsA;
            Window.TreeConfigSaveAsMenuItem.Click += btSaveAsA_Click;
            Window.TreeConfigDeleteMenuItem.Click += btDelete_Click;
            Window.TreeConfigRenameMenuItem.Click += btRename_Click;
            Window.btSaveA.Click += btSave_Click;
            CbConfigs.SelectionChanged += ComboBox_SelectionChanged;

            // With an empty repository a predefined default configuration is created and persisted
            // at once, so the window always has at least one entry. Reload adds the same default
            // to the list but does not persist it.
            if (_repository.Configurations.Count() == 0)
            {
                var defaultConfig = new ExportConfiguration() { DocH = _docH };
                defaultConfig.IsPredefinedConfig = true;
                defaultConfig.ConfigurationName = "Default Configuration";
                defaultConfig.Persist("Default Configuration");
                configsToShow.Add(defaultConfig);
            }

            if (!CollectionUtils.IsNullOrEmptyIList(configsToShow))
            {
                // Makes sure the missing project parameters warning appears at most once per load,
                // even when several configurations have no parameters.
                var shownProjectNoParamsMessage = false;
                foreach (var config in configsToShow)
                {
                    config.DocH = docH;
                    config.ProjectInfo.FillAvailableParametersFromProjectInfo(docH.Doc);
                    if (!shownProjectNoParamsMessage
                        && CollectionUtils.IsNullOrEmptyIList(config.ProjectInfo.AvailableParameters))
                    {
                        shownProjectNoParamsMessage = true;
                        MessageBoxUtilities.ShowMessage1(Localization.GetString("messageProjectInformationNoParameters"),
                           MessageBoxIcon.Warning, true, false);
                    }
                    
                    // FillAvailableFramesParameters 
                    config.AssemblyStationConfig.Doc = docH.Doc;
                    // Doc is set on each sub-configuration before its Fill call, so the fill runs
                    // against the current document.
                    config.AssemblyStationConfig.FillAvailableFramesParameters(docH.Doc);


                    //FillAvailableParametersForElementsFileSeparation
                    config.FrameElementsConfig.Doc = docH.Doc;
                    config.FrameElementsConfig.FillAvailableParametersForElementsFileSeparation(docH.Doc);

                    // FillExportedDetailMarkParameters
                    if(config.DetailsExportSetup.ExportDetailsVisible == true)
                    {
                        config.DetailsExportSetup.FillExportedDetailMarkParameters(_docH);
                    }
                }
            }

            CbConfigs.ItemsSource = configsToShow;
            CbConfigs.DisplayMemberPath = "ConfigurationName";

            // The initial selection is matched by GUID, not by name. If nothing matches, the combo
            // box keeps no selection, except in the single-item case below.
            var defaultCurrent = _repository.GetDefaultConfig();
            if (defaultCurrent != null && defaultCurrent.Item != null)
            {
                CbConfigs.SelectedItem = configsToShow.Find(c => c.GUID == defaultCurrent.Item.GUID);
            }

            // With exactly one configuration, for example the freshly created default, that one is
            // selected even when no default entry matched it.
            if (CbConfigs.Items.Count == 1) {CbConfigs.SelectedIndex=0;}

            // Binds the form a second time after any binding already done by the selection change.
            // It also sets the Delete menu state for the selected configuration.
            RefreshControls();
        }


        /// <summary>
        /// Saves the selected configuration as a new named copy. Invalid names, and the three
        /// reserved names checked here, make it return without doing anything or showing a message.
        /// </summary>
        public void btSaveAsA_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string configurationName = null;
                // Naming selections from the UI are written back into the configuration first, so
                // the copy carries the current edits.
                var cfgSelected = GetSelectedConfigAndSetFilters();
                if (cfgSelected != null)
                {
                    var dlg = new GetValue(isStringVersion:false);
                    dlg.Title = Window.TreeConfigSaveAsMenuItem.Content.ToString();
                    dlg.labelValue.Content = Localization.GetString("messageEnterConfigurationName");
                    // When the selection is a placeholder or a default configuration, the dialog
                    // suggests "Export Configuration" instead of offering a reserved name.
                    if (cfgSelected.ConfigurationName != "-- Select Configuration --" &&
                        cfgSelected.ConfigurationName != "Default Configuration" &&
                        cfgSelected.ConfigurationName != "DefaultConfiguration")
                    {
                        dlg.tbValue.Text = cfgSelected.ConfigurationName;
                    }
                    else
                    {
                        dlg.tbValue.Text = "Export Configuration";
                    }

                    dlg.Owner = Window;
                    dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    if (dlg.ShowDialog().GetValueOrDefault())
                    {
                        configurationName = dlg.tbValue.Text;
                        if (FileNameUtils.IsFileNameValid(configurationName, true) == true
                            && configurationName != "-- Select Configuration --" 
                            && configurationName != "Default Configuration" &&
                            configurationName != "DefaultConfiguration")
                        {
                            // Persists under the new name, then reads it back through Get. The
                            // object that Get returns receives a new GUID and loses the predefined
                            // flag, so it does not collide with its source when entries are
                            // matched by GUID.
                            cfgSelected.Persist(configurationName);

                            var newConfig = ExportConfigRepository.Get(configurationName);
                            if(newConfig != null)
                            {
                                // try to copy DataFolder for selected Configurtion if data folder exists
                                try
                                {
                                    // The data folder name is the configuration name without
                                    // spaces. For example, "My Config" maps to
                                    // PathToConfigs/MyConfig. A copy failure, such as a missing
                                    // source folder, is ignored.
                                    var pathToDataFolder = Path.Combine(PathToConfigs, cfgSelected.ConfigurationName.Replace(" ", ""));
                                    var pathToNewDataFolder = Path.Combine(PathToConfigs, configurationName.Replace(" ", ""));
                                    InputOutputUtilities.CopyDirectoryAndSubDirectories(pathToDataFolder, pathToNewDataFolder, recursive: true, fileFilter: "*.*");
                                }
                                catch { }
                                newConfig.ConfigurationName = configurationName;
                                newConfig.GUID = Guid.NewGuid().ToString();
                                newConfig.IsPredefinedConfig = false;
                                newConfig.Persist("");
                            }

                            // Setting DefaultConfigName before Reload makes Reload select the new
                            // copy by name.
                            DefaultConfigName = configurationName;
                            Reload();
                        }
                    }

                }
            }
            catch (Exception ex) { MessageBoxUtilities.ShowMessage1(ex.Message, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Deletes the selected configuration by name and rebuilds the list. Every exception is
        /// swallowed. RefreshControls disables this menu item for predefined configurations.
        /// </summary>
        public void btDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var cfgToDelete = CbConfigs.SelectedItem as ExportConfiguration;
                if (cfgToDelete != null)
                {
                    DeleteFile(cfgToDelete.ConfigurationName);
                    Reload();
                }
            }
            catch { }
        }

        /// <summary>
        /// Renames by copying the data folder, deleting the stored entry under the old name, and
        /// persisting the same object under the new name. Unlike Save As, it does not check for the
        /// reserved names.
        /// </summary>
        private void btRename_Click(object sender, RoutedEventArgs e)
        {
            var cfgSelected = GetSelectedConfigAndSetFilters();
            if (cfgSelected != null)
            {
                string configurationName = null;
                var dlg = new GetValue(isStringVersion: false);
                dlg.Title = Window.TreeConfigRenameMenuItem.Content.ToString();
                dlg.labelValue.Content = Localization.GetString("messageEnterConfigurationName");
                dlg.tbValue.Text = cfgSelected.ConfigurationName;
                dlg.Owner = Window;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                if (dlg.ShowDialog().GetValueOrDefault())
                {
                    configurationName = dlg.tbValue.Text;
                    if (FileNameUtils.IsFileNameValid(configurationName, true))
                    {
                        // try to copy DataFolder for selected Configurtion if data folder exists
                        try
                        {
                            var pathToDataFolder = Path.Combine(PathToConfigs, cfgSelected.ConfigurationName.Replace(" ", ""));
                            var pathToNewDataFolder = Path.Combine(PathToConfigs, configurationName.Replace(" ", ""));
                            InputOutputUtilities.CopyDirectoryAndSubDirectories(pathToDataFolder, pathToNewDataFolder, recursive: true, fileFilter: "*.*");
                        }
                        catch { }
                        // The old name is deleted before ConfigurationName changes, because
                        // DeleteFile works from the name as it is when called.
                        DeleteFile(cfgSelected.ConfigurationName);
                        cfgSelected.ConfigurationName = configurationName;
                        cfgSelected.Persist("");
                        DefaultConfigName = configurationName;
                        Reload();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the selected configuration in place. If the placeholder entry is selected, it goes
        /// through Save As instead, so a name is asked for.
        /// </summary>
        public void btSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var cfgSelected = GetSelectedConfigAndSetFilters();
                if (cfgSelected != null)
                {
                    if (cfgSelected.ConfigurationName != "-- Select Configuration --")
                    {
                        cfgSelected.Persist("");
                    }
                    else { btSaveAsA_Click(sender, e); }
                }
            }
            // From the Save button a failed save is shown here; SaveAndSetDefaultConfig passes a
            // null sender and shows it itself.
            catch (Exception ex) when (sender != null)
            {
                MessageBoxUtilities.ShowMessage1(ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the combo box from the repository and reselects DefaultConfigName. With
        /// refreshForm false, the form is neither rebound by selection changes nor refreshed at the
        /// end. Every failure is swallowed.
        /// </summary>
        public void Reload(bool refreshForm = true)
        {
            try
            {
                _repository.ReLoad();
                var configsToShow = _repository.GetConfigBaseInfo(false);
                if (_repository.Configurations.Count() == 0)
                {
                    var defaultConfig = new ExportConfiguration() { DocH = _docH };
                    defaultConfig.IsPredefinedConfig = true;
                    defaultConfig.ConfigurationName = "Default Configuration";
                    configsToShow.Add(defaultConfig);
                }
                // Assigning ItemsSource can raise SelectionChanged; while _refresh is false the
                // handler skips rebinding, so Reload(false) keeps the form bound to the current
                // object.
                _refresh = refreshForm;
                // The same document preparation as in the constructor follows, because ReLoad
                // yields configuration objects that have not yet been given the document.
                CbConfigs.ItemsSource = configsToShow;




                if (!CollectionUtils.IsNullOrEmptyIList(configsToShow))
                {
                    var shownProjectNoParamsMessage = false;
                    foreach (var config in configsToShow)
                    {
                        config.DocH = _docH;
                        config.ProjectInfo.FillAvailableParametersFromProjectInfo(_docH.Doc);
                        if (!shownProjectNoParamsMessage
                        && CollectionUtils.IsNullOrEmptyIList(config.ProjectInfo.AvailableParameters))
                        {
                            shownProjectNoParamsMessage = true;
                            MessageBoxUtilities.ShowMessage1(Localization.GetString("messageProjectInformationNoParameters"),
                                MessageBoxIcon.Warning, true, false);
                        }
                        
                        // FillAvailableFramesParameters 
                        config.AssemblyStationConfig.Doc = _docH.Doc;
                        config.AssemblyStationConfig.FillAvailableFramesParameters(_docH.Doc);


                        //FillAvailableParametersForElementsFileSeparation
                        config.FrameElementsConfig.Doc = _docH.Doc;
                        config.FrameElementsConfig.FillAvailableParametersForElementsFileSeparation(_docH.Doc);

                        // FillExportedDetailMarkParameters
                        if(config.DetailsExportSetup.ExportDetailsVisible == true)
                        {
                            config.DetailsExportSetup.FillExportedDetailMarkParameters(_docH);
                        }
                    }
                }

                // Rebinding is switched back on before the reselect below, which sets the flag
                // again just around the SelectedItem assignment.
                _refresh = true;

                CbConfigs.DisplayMemberPath = "ConfigurationName";

                try
                {
                    if (!string.IsNullOrWhiteSpace(DefaultConfigName))
                    {
                        // Matched by name, unlike the GUID match in the constructor. If the name
                        // is not found, the first item is selected. If DefaultConfigName is blank,
                        // the selection stays wherever the combo box left it.
                        var cfg = configsToShow.Find(x => x.ConfigurationName == DefaultConfigName);
                        if (cfg != null)
                        {
                            _refresh = refreshForm;
                            CbConfigs.SelectedItem = cfg;
                            _refresh = true;
                        }
                        else if (CbConfigs.Items.Count > 0) { CbConfigs.SelectedIndex = 0; }
                    }
                }
                catch { }

                if (refreshForm)
                {
                    RefreshControls();
                }

            }
            catch { }

        }

        /// <summary>
        /// After user change Combobox Value or does some change RefreshControls -  it binds conrols with the same config 
        /// </summary>
        public void RefreshControls()
        {
            // If binding throws, the Delete menu state is not updated, because the exception is
            // swallowed before that line.
            try
            {
                Window.BindCurrentConfig(GetCurentConfigVM());

                var selectedCfg = CbConfigs.SelectedItem as ExportConfiguration;
                // Predefined configurations cannot be deleted from the menu. With no selection,
                // Delete stays enabled.
                if (selectedCfg != null && selectedCfg.IsPredefinedConfig)
                { Window.TreeConfigDeleteMenuItem.IsEnabled = false; }
                else
                {
                    Window.TreeConfigDeleteMenuItem.IsEnabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Get current config from ComboBox and fill all required collections  and viewmodels
        /// </summary>
        /// <returns></returns>
        public ExportConfiguration GetCurentConfig()
        {
            try
            {
                // Never returns null. With no selection or on any exception, it returns a new,
                // unsaved configuration tied to the document.
                var selectedCfg = CbConfigs.SelectedItem as ExportConfiguration;
                if (selectedCfg != null)
                {
                    // Works on whatever ManageConfigBySaw returns for the current saw type. The
                    // view models below are attached to that object.
                    selectedCfg = ExportConfiguration.ManageConfigBySaw(selectedCfg);
                    
                    // The view models are rebuilt on every call and replace the ones already on
                    // the configuration. So each bind gets fresh view models over the same
                    // underlying settings.
                    selectedCfg.FileNamingVm = new FileNamingViewModel(selectedCfg.FileNamingConfig,
                        new NamePrefixesProviderCnc(), selectedCfg.FileNamingVmVisible);
                    
                    selectedCfg.ElementMarkingVM = new ElementMarkingConfigSelectionViewModel(selectedCfg.DocH, selectedCfg);
                    selectedCfg.AdvancedConfigSelectionVM = new AdvancedConfigSelectionViewModel(selectedCfg.DocH, selectedCfg);

                    selectedCfg.FramesOrderingSetup.OrderByCollectionProvider = new OrderByParameterInfosProvider(_docH, MarkingUiCategory.Frame);

                    // Configurations without member ordering get an empty FramesOrderBy, so the
                    // provider can be attached below.
                    if (selectedCfg.MembersOrderingSetup == null) { selectedCfg.MembersOrderingSetup = new FramesOrderBy(); }
                    selectedCfg.MembersOrderingSetup.OrderByCollectionProvider = new OrderByParameterInfosProvider(_docH, MarkingUiCategory.Member);

                    return selectedCfg;
                }
            }
            catch { }

            return new ExportConfiguration() { DocH = _docH };
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // While Reload has _refresh set to false, selection changes caused by rebuilding
                // the list leave the form as it is.
                if (_refresh)
                {
                    Window.BindCurrentConfig(GetCurentConfigVM());
                    RefreshControls();
                }
            }
            catch { }
        }

        public void PersistDefault()
        {
            try
            {
                // Records the current configuration's name as the default and persists it. Errors
                // are reported here and not thrown, so callers cannot see a failure.
                _repository.DefaultConfigInfo.ConfigurationName = GetCurentConfig().ConfigurationName;
                _repository.DefaultConfigInfo.Persist();
            }
            catch (Exception ex) { MessageBoxUtilities.ShowMessage1(ex.Message, MessageBoxIcon.Error); }
        }

        public MainExportConfigTreeWindowVM GetCurentConfigVM()
        {
            return new MainExportConfigTreeWindowVM(GetCurentConfig(), _fileNamingPartsFiller);
        }

        /// <summary>
        /// Returns false only when the save step throws. PersistDefault shows its own errors, so a
        /// failure there still returns true.
        /// </summary>
        public bool SaveAndSetDefaultConfig()
        {
            try
            {
                // With a null sender btSave_Click passes a failed save on to the catch below; the
                // args are used only to pass on to Save As.
                btSave_Click(null, null);
                PersistDefault();
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Set filters and get from UiList selectedValues on FileNamingConfigByParams
        /// </summary>
        /// <returns></returns>
        private ExportConfiguration GetSelectedConfigAndSetFilters()
        {
            // Copies UI selections into the naming model before a save. It returns the same
            // selected object, or null when nothing is selected.
            var selectedCfg = CbConfigs.SelectedItem as ExportConfiguration;
            if (selectedCfg != null)
            {
                // FillNamingPartsFromSelectedVm receives the view model together with the current
                // parts, and its result replaces the stored file naming parts. The folder naming
                // parts are handled the same way below.
                selectedCfg.FileNamingConfigByParams.FileNamingByParams =
                    NamingRuleByParameter.FillNamingPartsFromSelectedVm(
                        selectedCfg.FileNamingConfigByParams.FileNamingByParamsVM,
                        selectedCfg.FileNamingConfigByParams.FileNamingByParams);

                selectedCfg.FileNamingConfigByParams.FolderNamingByParams =
                    NamingRuleByParameter.FillNamingPartsFromSelectedVm(
                        selectedCfg.FileNamingConfigByParams.FolderNamingByParamsVM,
                        selectedCfg.FileNamingConfigByParams.FolderNamingByParams);

                var splitByParameterGuid = selectedCfg.FileNamingConfigByParams?.SplitByParameterVM?.SelectedItem?.Value.Uid;

                // When no split parameter is selected in the view model, a fixed fallback GUID is
                // stored instead of null.
                if (splitByParameterGuid == null) { splitByParameterGuid = "991A5130-B7CD-4786-A564-9889F85808DD"; }


                selectedCfg.FileNamingConfigByParams.SplitByParameterGuid = splitByParameterGuid;
                // The bundle split GUID uses the same fallback when nothing is selected.
                selectedCfg.AssemblyStationConfig.SplitBundlesByParameterGuid = selectedCfg.AssemblyStationConfig?.SplitBundlesByParameterVM?.SelectedItem?.Value.Uid ?? "991A5130-B7CD-4786-A564-9889F85808DD";

            }
            return selectedCfg;
        }
    }
}

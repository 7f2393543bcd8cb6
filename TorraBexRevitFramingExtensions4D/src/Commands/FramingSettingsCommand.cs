using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Sp.Agent;
using TorraBex.CommonControls.UI.TreeConfiguration;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorraBex.Licensing;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TorraBex.Revit.FramingExtensions4D.Forms;
using TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using TorraBex.Revit.FramingExtensions4D.Forms.RP;
using TorraBex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using TorraBex.Wpf.Extensions.ObservableCollections;

namespace TorraBex.Revit.FramingExtensions4D.Commands
{
    /// <summary>
    /// Opens the framing settings in the tree configuration window: those of floors when the selection starts with
    /// a floor, of roofs when it starts with a roof, else those of walls.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class FramingSettingsCommand : IExternalCommand
    {
        /// <summary>The tags of the settings tree, in tree order.</summary>
        private static readonly string[] _nodeTags =
        {
            "CommonSettings", "WallFraming", "WindowFraming", "DoorFraming", "OpeningFraming", "LConnection", "TConnection",
            "FConnection", "VConnection", "Ridge", "Nogging", "Nogging2", "VerticalNogging", "CutOpenings", "Brace",
            "HorAdditionalElements", "VerAdditionalElements", "VerHoleElements", "DetailsOnHorElements", "DetailsOnStud",
        };

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            FrameHostType hostType = SelectedHostType(commandData.Application.ActiveUIDocument);
            LicencingValidation.StartIfValid(() => ShowSettings(hostType), Agent.EnsureLicensed);
            return Result.Succeeded;
        }

        /// <summary>
        /// The host type of the first selected element: a floor gives the floor tree, a roof the roof tree, anything
        /// else or nothing the wall tree.
        /// </summary>
        public static FrameHostType SelectedHostType(UIDocument uiDoc)
        {
            Element selected = uiDoc.Selection.GetElementIds().Select(id => uiDoc.Document.GetElement(id)).FirstOrDefault();
            if (selected is Floor)
                return FrameHostType.FloorFrame;
            return selected is RoofBase ? FrameHostType.RoofFrame : FrameHostType.WallFrame;
        }

        private static void ShowSettings(FrameHostType hostType)
        {
            var window = new TreeConfigMainWindow();
            TreeConfigWindowHelper.SetTemplateDictionaries(window);
            window.tvNodes.ItemsSource = CreateNodes(hostType);
            window.ShowDialog();
        }

        /// <summary>
        /// The visible nodes of the settings tree of the host type, with the captions, icons and visibility
        /// that TreeNodesInfoVM gives them, and the part configuration and smart details tabs.
        /// </summary>
        public static List<TreeViewNodeProvider> CreateNodes(FrameHostType hostType)
        {
            GLOBAL_STATE.FrameHost = hostType;
            var treeTabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (string tag in _nodeTags)
            {
                treeTabs.Add(new NameIRuleParameterProviderExtended(tag, tag, new ObservableCollectionEx<IRuleParameterExtendedProvider>()));
            }

            new TreeNodesInfoVM(hostType).SetTo(treeTabs);
            return treeTabs.Where(t => t.IsVisible)
                .Select(t => CncExportSettingsCommand.CreateNode(t.Name, t.TAG, t.ImageResourceName, CreateTabs(t.TAG)))
                .ToList();
        }

        private static ITreeViewTabProvider[] CreateTabs(string nodeTag)
        {
            switch (nodeTag)
            {
                case "WallFraming":
                    return new ITreeViewTabProvider[]
                    {
                        new SheatingLayoutInnerTabProvider(), new SheatingLayoutOuterTabProvider(), new SheatingMarkInnerTabProvider(),
                        new SheatingMarkOuterTabProvider(), new DivisionProfileInnerTabProvider(), new DivisionProfileOuterTabProvider(),
                    };
                case "OpeningFraming":
                    return new ITreeViewTabProvider[] { new AdditionalOpeningOffsetInnerTabProvider(), new AdditionalOpeningOffsetOutterTabProvider() };
                case "FConnection":
                    return new ITreeViewTabProvider[] { new FreeStartEndInner(), new FreeStartEndOuter(), new FreeEndEndTabProvider() };
                case "DetailsOnStud":
                    return new ITreeViewTabProvider[] { new PointEndFacesTab(null, null, null, null), new PointSideFacesTab(null, null, null, null) };
                default:
                    return new ITreeViewTabProvider[0];
            }
        }
    }
}

using System;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;
using TorraBex.Revit.FramingExtensions4D.Commands;
using Xunit;

namespace TorraBex.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData(typeof(CncExportCommand))]
        [InlineData(typeof(CncExportSettingsCommand))]
        [InlineData(typeof(FramingSettingsCommand))]
        [InlineData(typeof(FramingDimensioningCommand))]
        public void Each_command_ends_at_the_licence_refusal(Type commandType)
        {
            var document = new Document();
            var uiApp = new UIApplication(new Application()) { ActiveUIDocument = new UIDocument(document) { ActiveView = new View(document) } };
            var command = (IExternalCommand)Activator.CreateInstance(commandType);
            string message = string.Empty;
            Result result = Result.Failed;

            string shown = LicensingTests.CloseMessageBoxShownBy(() => result = command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet()));

            Assert.StartsWith("Error: No valid licence", shown);
            Assert.Equal(Result.Succeeded, result);
            Assert.Empty(document.Elements.OfType<Dimension>());
        }

        [Fact]
        public void The_cnc_settings_nodes_hold_the_cnc_tabs()
        {
            var nodes = CncExportSettingsCommand.CreateCncNodes();

            Assert.Equal(new[] { "CncNailing", "CncNamingAndMarking", "CncExport" }, nodes.Select(n => n.TAG));
            Assert.Contains("InteriorSheatingNailingTab", nodes[0].TabsProvider.Select(t => ((TreeViewTabProviderBase)t).TAG));
            Assert.Equal(3, nodes[1].TabsProvider.Count);
        }

        [Fact]
        public void The_framing_settings_tree_takes_its_captions_from_the_tree_info_and_holds_the_part_and_details_tabs()
        {
            var nodes = FramingSettingsCommand.CreateNodes(FrameHostType.WallFrame);

            Assert.Equal("Window Framing", nodes.Single(n => n.TAG == "WindowFraming").DisplayName);
            Assert.EndsWith("Window_Framing.png", nodes.Single(n => n.TAG == "WindowFraming").ImageResourceName);
            Assert.Equal(3, nodes.Single(n => n.TAG == "FConnection").TabsProvider.Count);
            Assert.Equal(2, nodes.Single(n => n.TAG == "DetailsOnStud").TabsProvider.Count);
        }
    }
}

/*
 * Builds the captions, icons, preview-image names and visibility flags for the nodes of a framing
 * settings tree, with one set for each frame host (wall, floor, roof) and each configuration type
 * (wood, log, siding, vertical siding, batten, nailer). Static factories start from a fresh
 * instance and overwrite node properties, often by calling one another: GetBattenInfo and
 * GetVerticalSidingInfo layer their changes over GetSidingInfo, which layers over GetLogInfo, and
 * the last assignment to a property wins. The instance SetTo methods then copy the nodes onto
 * another instance, or onto the matching live tabs by tag. GetPreviewImage and SetTabNames read Ct
 * and Ft to pick preview names and captions. In several places, visibility depends on the global
 * concrete-tool and open-all-tree settings.
 */
using System;
using System.Linq;
using System.Text;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TorraBex.Revit.FramingExtensions4D.Classes.Mark;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;
using TorraBex.Revit.FramingExtensions4D.Forms.RP;
using TorraBex.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;

namespace TorraBex.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree node, plus the host type and configuration type that
    /// shaped them. Node members are assigned through property chains such as
    /// r.CommonSettings.ResourceImage, so TreeNodeInfoVM must be a reference type. Nodes handed
    /// over by SetTo are therefore shared between instances, not duplicated.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Starts as FloorFrame, and the parameterless constructor does not change it. An instance
        /// built that way reports FloorFrame even though its nodes still carry the wall-frame
        /// defaults below.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Stays at the enum's default value until a factory assigns it. GetPreviewImage reads it
        /// to choose the image prefix, and SetTabNames passes it to the stud-type caption lookup.
        /// </summary>
        private Config.ConfigurationType ct;
        /// <summary>
        /// The initial node values form the wall-frame set, with icons from the root Tree image
        /// folder. The factories replace them with images from host- or configuration-specific
        /// subfolders. Each instance creates its own nodes, which is why every factory begins with
        /// a new instance before editing them.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// The literal caption is replaced in the parameterless constructor. It becomes the global
        /// frame-host caption, or the roof stud-and-plate caption when the global state reports a
        /// roof.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");

        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png",
            "WindowFraming", "WindowFraming");

        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");

        /// <summary>
        /// The OpeningFraming node's preview name is also what GetPreviewImage falls back to when
        /// its lookup throws.
        /// </summary>
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");

        /// <summary>
        /// The literal L and T captions, like the V and free-end captions below, are overwritten
        /// with localized strings in the parameterless constructor, so they never reach a tab
        /// unchanged.
        /// </summary>
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection", "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection", "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");

        /// <summary>
        /// The free-end node stays visible in the siding and batten sets for floor and roof hosts,
        /// even though the L, T and V connection nodes are hidden there.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        /// <summary>
        /// The ridge node is shown in the wood floor and roof sets and hidden in the log set. The
        /// siding, vertical siding and batten sets set it from IsRidgeVisible.
        /// </summary>
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");

        /// <summary>
        /// _nogging and _nogging2 start with the same Noging icon. The ft constructor swaps both
        /// for the Bridging icon on steel, and then for per-host icons on floor and roof hosts.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");

        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

        /// <summary>
        /// Starts with the same VerticalHoles icon as _vertHolesElements. The floor and roof
        /// factories give it the DetailsOnHorizontal icon, the same one they give
        /// _detailsOnHorElements.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

        /// <summary>
        /// Brace is hidden in the log and nailer sets. The siding, vertical siding and batten sets
        /// set it from IsBraceVisible.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// The class raises no change notifications. Replacing a node or a type through these
        /// setters is therefore not announced to any listener; the new values only take effect when
        /// something reads them again, for example through SetTo.
        /// </summary>
        public FrameHostType Ft
        {
            get { return _ft; }
            set { _ft = value; }
        }

        public Config.ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }

        /// <summary>
        /// Each node setter replaces the whole node object. SetTo(TreeNodesInfoVM) relies on these
        /// setters, which is how the ft constructor takes over the nodes built by GetFloorInfo or
        /// GetRoofInfo.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }

        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }

        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }

        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }

        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }

        /// <summary>
        /// SetTo with a tab collection pushes this node onto tabs tagged Nogging and onto tabs
        /// tagged Bridging. Either tab therefore shows this node's caption and icon.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }

        /// <summary>
        /// Likewise, this node is pushed onto tabs tagged Nogging2 and onto tabs tagged Bridging2.
        /// </summary>
        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }

        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }

        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }

        /// <summary>
        /// SetTo matches this node to tabs tagged VerHoleElements, a tag that differs from the
        /// property name. SetTabNames skips tabs with that same tag.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }

        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }

        /// <summary>
        /// Runs the parameterless constructor first. For floor and roof hosts it then builds a
        /// complete node set with GetFloorInfo or GetRoofInfo and adopts those nodes through SetTo,
        /// because the field initializers only hold wall-frame defaults. Wall hosts keep the
        /// defaults. The material then adjusts the two nogging nodes; mt defaults to Wood, which
        /// leaves them untouched apart from the Nogging2 preview below.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood)
            : this()
        {
            Ft = ft;
            if (ft != FrameHostType.WallFrame)
            {
                // GetFloorInfo and GetRoofInfo build their instance with the parameterless
                // constructor. If they built it with this constructor and a non-wall host, each
                // call would come back into these factories without end.
                if (ft == FrameHostType.RoofFrame)
                    GetRoofInfo().SetTo(this);
                else
                    GetFloorInfo().SetTo(this);
            }
            // For steel, both nogging nodes take the Bridging icon, and _nogging also takes the
            // Bridging preview name. For floor and roof hosts these writes land on the nodes
            // adopted from the factory, because SetTo has already replaced the fields.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";

                _nogging2.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every host and material, after any factory values have been adopted. For
            // floor and roof hosts it replaces the prefixed preview name that GetFloorInfo or
            // GetRoofInfo gave Nogging2 with the unprefixed Bridging.
            _nogging2.PreviewResourceImage = "Bridging";
            // For floor and roof hosts, the nogging icons come from a folder named after the enum
            // member, replacing any Bridging icons a steel material set above. For FloorFrame the
            // paths end in Tree\\FloorFrame\\Noging.png and
            // Tree\\FloorFrame\\ContinuousNoging.png, the same files GetFloorInfo already
            // assigned.
            if (ft != FrameHostType.WallFrame)
            {
                var folder = ft.ToString();
                _nogging.ResourceImage =
                "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folder + "\\Noging.png";

                _nogging2.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + folder + "\\ContinuousNoging.png";
            }

        }

        /// <summary>
        /// Only localizes captions; icons, preview names and visibility keep the field defaults.
        /// Because it reads GLOBAL_STATE, the wall-framing caption reflects the global frame-host
        /// state at construction time. It does not reflect this instance's Ft, which is still the
        /// FloorFrame default here.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
            // When the global state reports a roof, the composed host caption is discarded in
            // favour of the roof-specific stud and plate caption.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            }
            // These captions go through the properties, which at this point still return the
            // objects created by the field initializers, since nothing has been swapped yet.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }
        /// <summary>
        /// Points every icon at the Tree\\FloorFrame folder. It hides door framing and the L, T and
        /// V connections, shows window framing and the ridge, and relabels the detail and
        /// service-hole nodes with floor captions. The instance comes from the parameterless
        /// constructor, because the ft constructor would call back into this method.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            var r = new TreeNodesInfoVM();
            // Ct Wood combined with a non-wall Ft is what gives GetPreviewImage its Floor prefix
            // for this set.
            r.Ft = FrameHostType.FloorFrame;
            r.Ct = Config.ConfigurationType.Wood;
            r.CommonSettings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            r.WallFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            r.WindowFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            r.DoorFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            r.OpeningFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            r.LConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            r.TConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            r.FConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            r.VConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            r.Ridge.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            r.Nogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            r.Nogging2.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            r.VerticalNogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            r.Brace.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            r.HorAdditionalElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            r.VerAdditionalElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            r.CutOpenings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            r.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            r.DetailsOnStud.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            r.VertHolesElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // CommonSettings gets its preview name set outright. That is why it is left out of the
            // prefix list further down, where the other nodes are prefixed.
            r.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            r.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            r.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            r.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");

            r.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            r.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
            // Visibility is set for only six nodes here. The remaining nodes keep whatever
            // IsVisible value the TreeNodeInfoVM constructor gave them.
            r.WindowFraming.IsVisible = true;
            r.DoorFraming.IsVisible = false;
            r.Ridge.IsVisible = true;
            r.LConnection.IsVisible = false;
            r.TConnection.IsVisible = false;
            r.VConnection.IsVisible = false;
            r.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Each listed preview name is prefixed exactly once, because r is always a new
            // instance here. A node whose preview was WindowFraming ends as FloorWindowFraming.
            // Nodes not listed, such as Brace, CutOpenings and the additional-element nodes, keep
            // their unprefixed names.
            var prefix = "Floor";
            r.WallFraming.PreviewResourceImage = prefix + r.WallFraming.PreviewResourceImage;
            r.WindowFraming.PreviewResourceImage = prefix + r.WindowFraming.PreviewResourceImage;
            r.DoorFraming.PreviewResourceImage = prefix + r.DoorFraming.PreviewResourceImage;
            r.OpeningFraming.PreviewResourceImage = prefix + r.OpeningFraming.PreviewResourceImage;
            r.LConnection.PreviewResourceImage = prefix + r.LConnection.PreviewResourceImage;
            r.TConnection.PreviewResourceImage = prefix + r.TConnection.PreviewResourceImage;
            r.FConnection.PreviewResourceImage = prefix + r.FConnection.PreviewResourceImage;
            r.VConnection.PreviewResourceImage = prefix + r.VConnection.PreviewResourceImage;
            r.Ridge.PreviewResourceImage = prefix + r.Ridge.PreviewResourceImage;
            r.Nogging.PreviewResourceImage = prefix + r.Nogging.PreviewResourceImage;
            r.Nogging2.PreviewResourceImage = prefix + r.Nogging2.PreviewResourceImage;
            r.VerticalNogging.PreviewResourceImage = prefix + r.VerticalNogging.PreviewResourceImage;
            return r;
        }

        /// <summary>
        /// Takes the same steps as GetFloorInfo, but with the Tree\\RoofFrame folder, the
        /// RoofWallFrame preview for common settings and a Roof prefix on the listed previews. It
        /// reuses the floor caption keys for details, service holes and the ridge, and makes the
        /// same visibility choices.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            var r = new TreeNodesInfoVM();
            r.Ft = FrameHostType.RoofFrame;
            r.Ct = Config.ConfigurationType.Wood;
            r.CommonSettings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            r.WallFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            r.WindowFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            r.DoorFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            r.OpeningFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            r.LConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            r.TConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            r.FConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            r.VConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            r.Ridge.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            r.Nogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            r.Nogging2.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            r.VerticalNogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            r.Brace.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            r.HorAdditionalElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            r.VerAdditionalElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            r.CutOpenings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            r.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            r.DetailsOnStud.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            r.VertHolesElements.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            r.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            r.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            r.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            r.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            r.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            r.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
            r.WindowFraming.IsVisible = true;
            r.DoorFraming.IsVisible = false;
            r.Ridge.IsVisible = true;
            r.LConnection.IsVisible = false;
            r.TConnection.IsVisible = false;
            r.VConnection.IsVisible = false;
            r.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            var prefix = "Roof";
            r.WallFraming.PreviewResourceImage = prefix + r.WallFraming.PreviewResourceImage;
            r.WindowFraming.PreviewResourceImage = prefix + r.WindowFraming.PreviewResourceImage;
            r.DoorFraming.PreviewResourceImage = prefix + r.DoorFraming.PreviewResourceImage;
            r.OpeningFraming.PreviewResourceImage = prefix + r.OpeningFraming.PreviewResourceImage;
            r.LConnection.PreviewResourceImage = prefix + r.LConnection.PreviewResourceImage;
            r.TConnection.PreviewResourceImage = prefix + r.TConnection.PreviewResourceImage;
            r.FConnection.PreviewResourceImage = prefix + r.FConnection.PreviewResourceImage;
            r.VConnection.PreviewResourceImage = prefix + r.VConnection.PreviewResourceImage;
            r.Ridge.PreviewResourceImage = prefix + r.Ridge.PreviewResourceImage;
            r.Nogging.PreviewResourceImage = prefix + r.Nogging.PreviewResourceImage;
            r.Nogging2.PreviewResourceImage = prefix + r.Nogging2.PreviewResourceImage;
            r.VerticalNogging.PreviewResourceImage = prefix + r.VerticalNogging.PreviewResourceImage;
            return r;
        }
        /// <summary>
        /// Sets Ct to WoodLog, takes icons from Tree\\Log and points most preview names at
        /// LogOpeningFrame. The instance is built on a wall host, so the ft constructor keeps the
        /// field defaults and no floor or roof factory runs. It shows all four connection nodes and
        /// both additional-element nodes, and hides brace, ridge, service holes and the detail
        /// nodes. GetSidingInfo, and through it GetBattenInfo and GetVerticalSidingInfo, start from
        /// this result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            var r = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // WoodLog makes GetPreviewImage use the Log prefix.
            r.Ct = Config.ConfigurationType.WoodLog;
            r.CommonSettings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            r.CommonSettings.PreviewResourceImage = "LogWallFrame";
            r.WallFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            r.WindowFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            r.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            r.DoorFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            r.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            r.OpeningFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            r.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            r.LConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            r.TConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            r.FConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            r.VConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            r.Ridge.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            r.Nogging.PreviewResourceImage = "LogOpeningFrame";
            r.Nogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";

            r.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            r.Nogging2.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            r.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            r.VerticalNogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A literal caption, not a localized one. GetSidingInfo replaces it with the siding
            // caption for every set built on top of this one.
            r.Nogging.DisplayName = "Wood Log";
            r.Brace.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Unlike the wood floor and roof sets, the log set hides brace and ridge and shows all
            // four connection types.
            r.Brace.IsVisible = false;
            r.Ridge.IsVisible = false;
            r.LConnection.IsVisible = true;
            r.TConnection.IsVisible = true;
            r.VConnection.IsVisible = true;
            r.FConnection.IsVisible = true;
            r.CutOpenings.IsVisible = false;
            r.HorAdditionalElements.IsVisible = true;
            r.DetailsOnStud.IsVisible = false;
            r.VerAdditionalElements.IsVisible = true;
            r.VertHolesElements.IsVisible = false;
            r.DetailsOnHorElements.IsVisible = false;
            // Overrides the LogOpeningFrame preview given to DoorFraming earlier in this method,
            // so this later value is the one returned.
            r.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            r.LConnection.PreviewResourceImage = "LogOpeningFrame";
            r.TConnection.PreviewResourceImage = "LogOpeningFrame";
            r.FConnection.PreviewResourceImage = "LogOpeningFrame";
            r.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Overrides the Log-folder icon assigned to Nogging2 above, leaving the root
            // Tree\\Noging.png as the final value.
            r.Nogging2.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return r;
        }

        /// <summary>
        /// Also starts from a wall-host instance and takes icons from Tree\\Nail. It keeps the
        /// constructor's preview names except for CommonSettings. The caller's configuration type
        /// is stored in Ct, where GetPreviewImage and SetTabNames read it. Horizontal nogging
        /// visibility follows IsHorizontalNoggingVisible, while the second nogging node is always
        /// shown.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            var r = new TreeNodesInfoVM(FrameHostType.WallFrame);
            r.Ct = cf;
            r.CommonSettings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            r.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            r.WallFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            r.WindowFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            r.DoorFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            r.OpeningFraming.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            r.LConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            r.TConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            r.FConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            r.VConnection.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            r.Ridge.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            r.Nogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            r.Nogging2.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            r.VerticalNogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            r.Brace.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            r.Brace.IsVisible = false;

            // Reads r.Ct, which was just set to cf. The result depends only on the global
            // concrete-tool and open-all-tree state.
            r.Nogging.IsVisible = IsHorizontalNoggingVisible(r.Ct);
            r.Nogging2.IsVisible = true;
            // TConnection is set to false here and to true a few lines down, so the caller
            // receives true.
            r.TConnection.IsVisible = false;
            r.DetailsOnStud.IsVisible = false;
            r.CutOpenings.IsVisible = false;
            r.HorAdditionalElements.IsVisible = true;
            r.VerAdditionalElements.IsVisible = true;
            r.VertHolesElements.IsVisible = false;
            r.DetailsOnHorElements.IsVisible = false;
            r.TConnection.IsVisible = true;



            return r;
        }

        /// <summary>
        /// Layers vertical-siding preview names and icons over GetSidingInfo for the same host,
        /// then sets Ct to VerticalSiding, which gives GetPreviewImage the VerticalSiding prefix.
        /// The visibility choices GetSidingInfo made for the host are kept; only previews, icons
        /// and Ct change here.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var r = GetSidingInfo(ft);

            r.Ct = Config.ConfigurationType.VerticalSiding;
            r.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            r.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            r.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            r.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            r.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            r.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            r.Nogging2.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            r.Nogging.PreviewResourceImage = "LogOpeningFrame";
            r.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            // Of the two VerticalNogging icon assignments, the second one, VerticalNoging.png, is
            // the value kept.
            r.VerticalNogging.ResourceImage =
                "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            r.VerticalNogging.ResourceImage =
                "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // CommonSettings ends with the same VerticalNoging icon as VerticalNogging, replacing
            // the flooring or log icon that GetSidingInfo left on it.
            r.CommonSettings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return r;
        }
        /// <summary>
        /// Starts from GetLogInfo and sets Ct to Siding, which shares the Log prefix in
        /// GetPreviewImage. Floor and roof hosts get flooring captions and icons from a
        /// {prefix}_Flooring folder. Wall hosts get vertical siding icons and log connection
        /// previews. Both paths then pass through the same final visibility block, whose lines
        /// decide ridge and brace visibility over anything set inside the branches.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Anything not reassigned below carries over from the log set, for example the
            // Log-folder icons of WallFraming and CommonSettings on wall hosts.
            var r = GetLogInfo(ft);
            r.Ct = Config.ConfigurationType.Siding;
            r.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            r.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            r.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");
            // Only RoofFrame changes the prefix, so any non-wall host other than a roof takes the
            // Floor folders.
            if (ft != FrameHostType.WallFrame)
            {
                var prefix = "Floor";
                if (ft == FrameHostType.RoofFrame) prefix = "Roof";
                // With RoofFrame this path ends in Tree\\Roof_Flooring\\Common_Settings.png; with
                // FloorFrame it ends in Tree\\Floor_Flooring\\Common_Settings.png.
                r.CommonSettings.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                r.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                r.WallFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Wall_Framing.png";
                r.WindowFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Window_Framing.png";
                r.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                r.DoorFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Door_Framing.png";
                r.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                r.OpeningFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Opening_Framing.png";
                r.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                r.LConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\L_Connections.png";
                r.TConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\T_Connections.png";
                r.FConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Free_End_Connection.png";
                r.VConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\V_Connections.png";
                r.Ridge.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Ridge.png";

                r.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the Common_Settings icon of the flooring
                // folder instead of a nogging icon.
                r.Nogging.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";

                r.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                r.Nogging2.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Common_Settings.png";
                r.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                r.VerticalNogging.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\FLFlooring.png";
                // A literal caption, not a localized one.
                r.Nogging2.DisplayName = "Flooring";

                r.Brace.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Flooring\\Bracing.png";
                r.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Shows wall and window framing and hides door framing and the L, T and V
                // connections, matching the wood floor and roof sets, while keeping the free-end
                // node visible.
                r.WallFraming.IsVisible = true;
                r.WindowFraming.IsVisible = true;
                r.DoorFraming.IsVisible = false;
                r.LConnection.IsVisible = false;
                r.FConnection.IsVisible = true;
                r.Ridge.IsVisible = IsRidgeVisible(r.Ct);
                r.VConnection.IsVisible = false;
                r.TConnection.IsVisible = false;
                r.Nogging2.IsVisible = true;
                // This false does not last: the block after the branch sets Brace visibility from
                // IsBraceVisible for every host.
                r.Brace.IsVisible = false;
                r.VerticalNogging.IsVisible = true;
                r.Nogging.IsVisible = IsHorizontalNoggingVisible(r.Ct);
                // These flooring captions replace the siding captions set above: VerticalNogging
                // becomes the longitudinal flooring node and Nogging the transverse one.
                r.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                r.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");
                // The additional-element and cut-opening icons come from the {prefix}Frame folders
                // that GetFloorInfo and GetRoofInfo use, for example Tree\\RoofFrame\\AddVer.png,
                // not from the flooring folder.
                r.VerAdditionalElements.ResourceImage = $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\AddVer.png";
                r.HorAdditionalElements.ResourceImage = $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\AddHor.png";
                r.CutOpenings.ResourceImage = $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\CutOpenings.png";

            }
            else
            {
                // On wall hosts, the second VerticalNogging icon assignment, VerticalNoging.png,
                // replaces the first. Nogging2 previews the NoggingNotAlternating image.
                r.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                r.VerticalNogging.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                r.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                r.Nogging2.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                r.VerticalNogging.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                r.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                r.LConnection.PreviewResourceImage = "LogOpeningFrame";
                r.TConnection.PreviewResourceImage = "LogOpeningFrame";
                r.FConnection.PreviewResourceImage = "LogOpeningFrame";
                r.VConnection.PreviewResourceImage = "LogOpeningFrame";
                // Keeps L, F and T connections visible, as GetLogInfo left them. The ridge now
                // follows the concrete-tool rule instead of staying hidden as in the log set.
                r.LConnection.IsVisible = true;
                r.FConnection.IsVisible = true;
                r.Ridge.IsVisible = IsRidgeVisible(r.Ct);
                r.TConnection.IsVisible = true;
            }
            // Applies to every host after the branch. Cut openings and both additional-element
            // nodes become visible (GetLogInfo had hidden cut openings), ridge and brace follow
            // the global concrete rule, and the detail and vertical-hole nodes stay hidden.
            r.CutOpenings.IsVisible = true;
            r.Ridge.IsVisible = IsRidgeVisible(r.Ct);
            r.HorAdditionalElements.IsVisible = true;
            r.VerAdditionalElements.IsVisible = true;
            r.Brace.IsVisible = IsBraceVisible(r.Ct);
            r.DetailsOnStud.IsVisible = false;
            r.VertHolesElements.IsVisible = false;
            r.DetailsOnHorElements.IsVisible = false;
            return r;
        }

        /// <summary>
        /// Each of these three helpers returns IsConcreteVisible(), so ridge, brace and horizontal
        /// nogging visibility share one rule.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct) => IsConcreteVisible();
        private static bool IsBraceVisible(Config.ConfigurationType ct) => IsConcreteVisible();
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct) => IsConcreteVisible();

        /// <summary>
        /// Returns true unless the concrete tool is active. With the concrete tool it returns true
        /// only when OPEN_ALL_TREE is set. So: concrete tool off gives true, concrete on with
        /// open-all gives true, concrete on without open-all gives false.
        /// </summary>
        public static bool IsConcreteVisible() => (!GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE);

        /// <summary>
        /// Layers batten settings over GetSidingInfo and sets Ct to Batting, which gives
        /// GetPreviewImage the Batten prefix. Every node preview except CommonSettings first
        /// becomes BattenOpeningFrame. Floor and roof hosts then take icons from a {prefix}_Batten
        /// folder and hide the second nogging, while wall hosts relabel the noggings as horizontal
        /// nailers. Both paths end with the localized vertical-nogging caption.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // The visibility that GetSidingInfo chose for this host carries over unless it is
            // changed below.
            var r = GetSidingInfo(ft);
            r.Ct = Config.ConfigurationType.Batting;
            r.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // This literal caption is always replaced below: by Batten for floor and roof hosts,
            // and by the localized horizontal nailer caption for wall hosts.
            r.Nogging.DisplayName = "Horizontal Siding";
            r.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            r.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            r.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            r.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            r.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            r.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            r.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            r.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            r.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            r.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // Floor and roof share this branch; the prefix becomes Roof only for RoofFrame.
            if (ft != FrameHostType.WallFrame)
            {
                var prefix = "Floor";
                if (ft == FrameHostType.RoofFrame) prefix = "Roof";
                r.CommonSettings.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Common_Settings.png";
                r.WallFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Wall_Framing.png";
                r.WindowFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Window_Framing.png";
                r.DoorFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Door_Framing.png";
                r.OpeningFraming.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Opening_Framing.png";
                r.LConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\L_Connections.png";
                r.TConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\T_Connections.png";
                r.FConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Free_End_Connection.png";
                r.VConnection.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\V_Connections.png";
                r.Ridge.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Ridge.png";
                r.Nogging.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Noging.png";
                r.Nogging2.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Noging.png";
                // VerticalNogging is the one node here that takes its icon from the {prefix}Frame
                // folder instead of {prefix}_Batten, for example
                // Tree\\FloorFrame\\ContinuousNoging.png for a floor.
                r.VerticalNogging.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}Frame\\ContinuousNoging.png";
                r.Brace.ResourceImage =
                    $"pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{prefix}_Batten\\Bracing.png";
                r.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                r.Nogging.DisplayName = "Batten";
                // The L, T and F connection previews switch from BattenOpeningFrame to
                // BattenFreeEnd, while the V connection keeps BattenOpeningFrame.
                r.LConnection.PreviewResourceImage = "BattenFreeEnd";
                r.TConnection.PreviewResourceImage = "BattenFreeEnd";
                r.FConnection.PreviewResourceImage = "BattenFreeEnd";
                r.WallFraming.IsVisible = true;
                r.LConnection.IsVisible = false;
                r.FConnection.IsVisible = true;
                r.Ridge.IsVisible = IsRidgeVisible(r.Ct);
                r.TConnection.IsVisible = false;
                // Hides the second nogging node, which GetSidingInfo had made visible for floor
                // and roof hosts.
                r.Nogging2.IsVisible = false;
                r.VerticalNogging.IsVisible = true;
            }
            else
            {
                r.VerticalNogging.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

                r.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                r.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                // The first Nogging icon is replaced by the HorizontalNailer icon in the next
                // statement, which is the value kept. CommonSettings then reuses that same icon.
                r.Nogging.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                r.Nogging.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                r.CommonSettings.ResourceImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                r.Nogging2.ResourceImage =
                    "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                r.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                r.LConnection.IsVisible = true;
                r.FConnection.IsVisible = true;
                r.Ridge.IsVisible = IsRidgeVisible(r.Ct);

            }
            // Set last, so for every host it wins over the vertical siding and longitudinal
            // flooring captions that GetSidingInfo assigned.
            r.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return r;
        }

        /// <summary>
        /// Copies Ct, Ft and every node reference onto TreeInfo. Both instances then share the same
        /// TreeNodeInfoVM objects, so a change made to a node through one is seen through the
        /// other. A null target is ignored. The ft constructor uses this to take over a freshly
        /// built floor or roof set.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// For each tag, finds the first tab whose TAG matches and pushes the node's caption and
        /// icon onto it, plus its visibility unless OPEN_ALL_TREE is set. Tabs tagged Bridging and
        /// Bridging2 receive the Nogging and Nogging2 nodes. A tag with no tab yields null, and
        /// nothing changes for it. Each lookup sits in its own try, so a null collection or a
        /// failing tab skips only that one entry and the remaining tags are still processed.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging); }
            catch { }
            // Nogging is applied a second time, here for a Bridging tab. Whichever of the Nogging
            // and Bridging tags is present gets the same caption and icon.
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements); }
            catch { }
            try { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements); }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }
        }

        /// <summary>
        /// Writes the node's DisplayName and ResourceImage onto the tab's Name and
        /// ImageResourceName. When OPEN_ALL_TREE is set, the tab's visibility is left as it is
        /// instead of taking the node's flag. A null nodeInfo throws before any write and is
        /// swallowed, leaving the tab unchanged.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE) realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a tab tag and a stud type to a preview image name by joining a configuration prefix
        /// with a fixed suffix for that stud. Stud types with no listed suffix fall back to a
        /// node's own preview name. Example: Ct Batting, tag WindowFraming and KingStud give
        /// BattenWindowFraming_King_Studs. Ct Wood on a wall host, tag DoorFraming and HeaderStud
        /// give DoorFraming_Header.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            var prefix = string.Empty;
            // Configuration types not listed here leave the prefix empty. Siding shares the Log
            // prefix with WoodLog.
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                case Config.ConfigurationType.Wood:
                    // Wood on any non-wall host, roof included, uses the Floor prefix, so roof and
                    // floor share preview names here.
                    if (Ft != FrameHostType.WallFrame) prefix = "Floor";
                    break;
            }

            try
            {
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        // Window and opening tabs share the window image set. Stud types not
                        // listed return the WindowFraming node's preview name, even when the tag
                        // is OpeningFraming.
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";

                        }
                        return WindowFraming.PreviewResourceImage;
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                            // A door sill uses the window sill image; for a log door, for example,
                            // this gives LogWindowFraming_Sill.
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            // Bottom cripple and bottom trimmer studs have no door image, so they
                            // break out to the DoorFraming node's preview name.
                            case StudType.BottomCripleStud:
                            case StudType.BottomTrimmerStud:
                                break;
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                        }
                        return DoorFraming.PreviewResourceImage;
                    // Any other tag selects by stud type alone, except for bottom plates, where
                    // the tag chooses the cut, not-cut or plain plate image.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }
                            // Nogging studs use the tag itself as the suffix, so tag Nogging with
                            // the Log prefix gives LogNogging.
                            case StudType.NoggingStud:
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            // Every other stud type maps to the generic opening-frame image, for
                            // example BattenOpeningFrame, or plain OpeningFrame for a wall wood
                            // set.
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch
            {
            }

            // Every branch inside the try returns, so this line is reached only when the try
            // throws, for instance when the WindowFraming or DoorFraming node is null.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Recomputes the captions of each tab's rule-parameter providers from their stud type,
        /// falling back to each provider's GroupName, and appends an index suffix for nogging
        /// providers. It then walks one nested level inside opening providers to rename child
        /// providers held in collection-valued parameters. Failures are swallowed per tab and per
        /// opening provider, so one bad entry does not stop the rest. A null collection does
        /// nothing.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    // Null tabs, and tabs without a provider collection, are passed over by the
                    // null-conditional check below.
                    foreach (var tab in treeTabs)
                    {
                        try
                        {

                            if (tab?.RuleParamProvider != null)
                            {
                                // Tabs for details, vertical holes, additional details and
                                // horizontal additional elements keep their provider captions
                                // unchanged.
                                if (tab.TAG == "DetailsOnHorElements" || tab.TAG == "VerHoleElements" || tab.TAG == "DetailsOnStud" || tab.TAG == "AdditionalDetails" || tab.TAG == "HorAdditionalElements") continue;
                                foreach (IRuleParameterExtendedProvider rp in tab.RuleParamProvider)
                                {
                                    // Providers tagged CustomDisplayName keep a user-set caption
                                    // and are skipped entirely, including any providers nested
                                    // inside them.
                                    if (rp.TAG == "CustomDisplayName") continue;
                                    // The custom header sill and the two joined trimmer tags keep
                                    // their own caption, but the switch below still renames the
                                    // providers nested inside them.
                                    if (rp.TAG != "CustomHeaderSill" && rp.TAG != "JoinedOpeningBottomTrimmer" && rp.TAG != "JoinedTrimmerCustomType")
                                    {
                                        rp.DisplayName = GetTabName(Ct, rp.TAG, rp.GroupName, rp.StudsType, mt);

                                        // Only the first matching case applies, and a provider of
                                        // neither type keeps the plain caption. The suffixes come
                                        // from GetRomanNumberFromIndexSkipFirst and
                                        // GetIndexString.
                                        switch (rp)
                                        {
                                            case NoggingInfoVM nogging:
                                                rp.DisplayName += NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                                break;
                                            case NoggingBlockVm noggingBlockVm:
                                                rp.DisplayName += noggingBlockVm.GetIndexString();
                                                break;
                                        }
                                    }

                                    switch (rp)
                                    {
                                        // Nested providers are held as collections in the
                                        // ValueObject of an opening provider's parameters. At this
                                        // level only CustomHeaderSill and CustomDisplayName are
                                        // excluded, so providers with the joined trimmer tags are
                                        // renamed when they are nested.
                                        case DoubleTabOpeningRuleParameterProviderBase openingInfo:
                                            try
                                            {
                                                // The foreach casts each parameter to
                                                // RuleParameterExtended. An element that is not one
                                                // throws, and the catch below then ends renaming for
                                                // the rest of this provider only.
                                                foreach (RuleParameterExtended parameter in openingInfo.RuleParameters)
                                                {
                                                    // Parameters whose value is not a provider
                                                    // collection are passed over, and null entries
                                                    // inside a collection are skipped.
                                                    if (parameter.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> coll)
                                                        foreach (IRuleParameterExtendedProvider rp1 in coll)
                                                            if (rp1 != null && rp1.TAG != "CustomHeaderSill" && rp1.TAG != "CustomDisplayName")
                                                            {
                                                                rp1.DisplayName = GetTabName(Ct, rp1.TAG, rp1.GroupName, rp1.StudsType, mt);
                                                                switch (rp1)
                                                                {
                                                                    case NoggingInfoVM nogging:
                                                                        rp1.DisplayName += NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                                                        break;
                                                                    case NoggingBlockVm noggingBlockVm:
                                                                        rp1.DisplayName += noggingBlockVm.GetIndexString();
                                                                        break;
                                                                }
                                                            }
                                                }


                                            }
                                            catch
                                            { }
                                            break;
                                    }
                                }

                            }
                        }
                        catch
                        { }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the stud-type name from StudTypeUtilities.GetEnumName when the stud type is not
        /// INVALID and the name is not blank. Otherwise, or if the lookup throws, it returns
        /// defaultValue, which SetTabNames supplies as the provider's GroupName.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    var r = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(r))
                        return r;
                }
            }
            catch
            {
            }

            return defaultValue;
        }
    }
}

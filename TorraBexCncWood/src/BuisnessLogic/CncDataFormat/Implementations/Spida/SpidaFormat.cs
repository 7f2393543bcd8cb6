/*
 * Exports CNC jobs as Spida saw text files in two steps that must run in order.
 * FormatDataForPersistance runs the BTLx pipeline for the Spida saw type, removes parts that are
 * processing planes or have neither a parsed beam nor a parsed sheet, swaps each job's file
 * extension and queues the job. PersistData then writes one file per queued job into the folder
 * its config gives. Each file gets the header records APP, DTE, COM, VER, UNT, JOB and PAN, then
 * for each part a MEM line, its processing lines and its PEC corner points. Most errors are shown
 * in a message box and the export carries on with the next item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorraBex.CncWood.BuisnessLogic.CncDataFormat.Implementations.Spida.Dto;
using TorraBex.CncWood.Service.CncDataFormat;
using TorraBex.CncWood.Service.Config;
using TorraBex.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators;
using TorraBex.CncWood.Service.Frame.LayeredFrame.Parsed;
using TorraBex.CncWood.Utils;
using TorraBex.ElementExtentions;
using TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses;
using TorraBex.ElementUtils.StorageClasses;
using TorraBex.GeometryAnalyzer.Enums;
using TorraBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TorraBex.GeometryAnalyzer.GeometryParsers.PartParsers;
using TorraBex.GeometryAnalyzer.Models;
using TorraBex.Geometry.Extensions;
using TorraBex.Revit.Extentions.Common;
using TorraBex.Revit.Extentions.Utilities;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using TorraBex.Utilities;
using Autodesk.Revit.DB;
using TorraBex.Revit.UnitUtilities;

namespace TorraBex.CncWood.BuisnessLogic.CncDataFormat.Implementations.Spida
{
    public class SpidaFormat : ICncFormat
    {
        /// <summary>
        /// Gives the Revit version for the APP line and the project document that every unit
        /// conversion below uses.
        /// </summary>
        private DocumentContainer                         _docH;
        /// <summary>
        /// Resolves, per applied config, the file name provider, whose extension is used for
        /// renaming and for the job name, and the folder creator.
        /// </summary>
        private FileNameAndFolderCachedProvider           _fileNameAndFolderCachedProvider;
        /// <summary>
        /// Turns each model point into the coordinates written on PEC lines, given the frame and
        /// its BP. A null result skips that point.
        /// </summary>
        private PointByFrameBoundigPlanesProviderSpida    _pointByFrameBoundigPlanesProvider;

        public DocumentContainer DocH
        {
            get { return _docH; }
            set { _docH = value; }
        }

        /// <summary>
        /// Filled by FormatDataForPersistance and read by PersistData.
        /// </summary>
        private List<BTLxXml.BTLx> JobsForPersistance { get; set; } = new List<BTLxXml.BTLx>();

        public SpidaFormat(DocumentContainer docH, FileNameAndFolderCachedProvider fileNameAndFolderCachedProvider)
        {
            this._docH = docH;
            this._fileNameAndFolderCachedProvider = fileNameAndFolderCachedProvider;
            this._pointByFrameBoundigPlanesProvider = new PointByFrameBoundigPlanesProviderSpida(docH);
        }

        public bool FormatDataForPersistance(List<IParsedHost> parsedFrames)
        {
            try
            {
                // The parts are built by the BTLx pipeline for the Spida saw type, then filtered
                // and renamed here. The cast to BtlxFormat assumes that factory returns one; if
                // not, the null reference is shown by the catch below.
                ICncFormat cncFormat = CncFormatUtils.CreateMachineCncDataFormat(CncType.SpidaSawCSFormat, _fileNameAndFolderCachedProvider.ExportedHostType, DocH);
                // The BTLx format fills its own job list here. Those job objects are then changed
                // in place and taken over below.
                cncFormat.FormatDataForPersistance(parsedFrames);
                var btlxFormat = cncFormat as BtlxFormat;
                foreach (BTLxXml.BTLx job in btlxFormat.JobsForPersistance)
                {
                    RemoveInvalidParts(job);

                    // string.Replace swaps every occurrence of the old extension text, for example
                    // "A.xml" with ".txt" becoming "A.txt". If the path has no extension, the old
                    // value is empty, Replace throws, and the catch below shows the error.
                    job.Path = job.Path.Replace(Path.GetExtension(job.Path), _fileNameAndFolderCachedProvider.Provide(job.ConfigApplied).FileNameProvider.FileExtention());
                    JobsForPersistance.Add(job);
                }
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
            }

            // Any exception above is shown, then the result reports only whether at least one
            // job was collected, including jobs from earlier calls, since the list is never
            // cleared.
            return JobsForPersistance.Any();
        }

        private void RemoveInvalidParts(BTLxXml.BTLx job)
        {
            // Removes in place from the job's part list, so PersistData only sees the parts that
            // are kept.
            job.Project.Parts.Part.RemoveAll(IsNotValidPartForExport);
        }

        private bool IsNotValidPartForExport(BTLxXml.PartType part)
        {
            // A part is dropped if it is a processing plane, or if both ParsedBeam and ParsedSheat
            // are null. A beam part that is not a processing plane is kept.
            return part.IsProcessingPlane() || (part.ParsedBeam == null && part.ParsedSheat == null);
        }

        /// <summary>
        /// Writes every queued job. Returns true if at least one written file exists afterwards.
        /// The logger is reset once before the loop and gets each written path.
        /// </summary>
        public bool PersistData()
        {
            bool result = false;
            LoggerByDataTable.Init();
            // Stays 0 for every job and is written on the PAN line and on each MRK line.
            var panelId = 0;

            foreach (BTLxXml.BTLx job in JobsForPersistance)
            {
                // The folder comes from this job's own config, so jobs can land in different
                // folders. A null or whitespace result skips the job with no message.
                string folderPath = _fileNameAndFolderCachedProvider.Provide(job.ConfigApplied).FolderCreator.Create();

                if (!string.IsNullOrWhiteSpace(folderPath) && Directory.Exists(folderPath))
                {
                    // job.Path already carries the Spida extension set in
                    // FormatDataForPersistance.
                    string fileName = FileNameUtils.FixFileNameValid(job.Path);
                    string pathForWrite = Path.Combine(folderPath, fileName);

                    try
                    {
                        // If the length check fails, nothing is written for this job.
                        if (InputOutputUtilities.CheckFilePathLength(pathForWrite))
                        {
                            // false means an existing file at this path is overwritten.
                            using (var wr = new StreamWriter(pathForWrite, false))
                            {
                                // Fixed at 1 for the single PAN line of the file.
                                var panelIndex = 1;

                                wr.WriteLine($"APP,\"{_docH.UiApp.Application.VersionName} {_docH.UiApp.Application.VersionNumber}\"");
                                // Date and time come from the local clock at write time, in
                                // month/day/year and 24 hour form, with / and : whatever the culture.
                                wr.WriteLine("DTE," + DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "," + DateTime.Now.ToString("HH:mm", CultureInfo.InvariantCulture));
                                wr.WriteLine("COM,Spida Saw Format file");
                                wr.WriteLine($"COM,PROJECTNUMBER: \"{job.ConfigApplied.ExportConfig.ObjectNumberValue}\"");
                                wr.WriteLine($"COM,PROJECTNAME: \"{job.ConfigApplied.ExportConfig.ProjectNameValue}\"");
                                wr.WriteLine("VER,2.0");

                                // Only Inches writes INCH. Millimeters and any other value write
                                // MM.
                                ExportUnits cncExportUnits = job.ConfigApplied.GetExportUnits();
                                switch (cncExportUnits)
                                {
                                    case ExportUnits.Millimeters:
                                        wr.WriteLine("UNT,MM");
                                        break;
                                    case ExportUnits.Inches:
                                        wr.WriteLine("UNT,INCH");
                                        break;
                                    default:
                                        wr.WriteLine("UNT,MM");
                                        break;
                                }

                                // Removes the extension text from the path, for example
                                // "Wall1.txt" with ".txt" gives "Wall1". The result is used for
                                // both the JOB and PAN lines.
                                string jobName = job.Path.Replace(_fileNameAndFolderCachedProvider.Provide(job.ConfigApplied).FileNameProvider.FileExtention(), "");
                                wr.WriteLine($"JOB,{jobName}");
                                // PAN fields: job name, panel id (0), panel index (1).
                                wr.WriteLine($"PAN,{jobName},{panelId},{panelIndex}");

                                foreach (BTLxXml.PartType part in job.Project.Parts.Part)
                                {
                                    // Nailing planes survive RemoveInvalidParts but get no lines
                                    // in the file.
                                    if (part.MemberRole != ComponentType.NailingPlane)
                                    {
                                        WritePart(wr, job, part, panelId);
                                    }
                                }

                                wr.Close();
                            }

                            // Once set, result stays true even if later jobs fail.
                            if (InputOutputUtilities.FileExists(pathForWrite))
                            {
                                result = true;
                                LoggerByDataTable.WriteLine(pathForWrite);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error here is shown for this job only. The loop then continues with
                        // the next job.
                        MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(folderPath) && !Directory.Exists(folderPath))
                {
                    // When the folder is missing, the job is not written and the warning names the
                    // folder.
                    ProgressUtilities.Hide(false);

                    MessageBox.Show
                    (
                        string.Format(Ac.Mui.Localization.GetString("messageCustomFolderNotFoundRunConfig"), folderPath),
                        Ac.Mui.Localization.GetString("commandExportToCnc"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning
                    );
                }
            }

            return result;
        }

        /// <summary>
        /// Writes one part's block: a MEM line, saw cut ECT lines, the other processing lines, then
        /// PEC points. An exception is shown and the rest of the block is skipped, but lines
        /// already written stay in the file.
        /// </summary>
        private void WritePart(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part, int panelId)
        {
            try
            {
                // The type comes from the part's element and the job layer whose LayerIndex equals
                // part.Layer; the layer is null if none matches. The type picks the marking rule
                // and whether sheathing points are written.
                CNCElementType type = HelperUtils.DefineCncElementType(part.GetParsedElement().E, btlxJob.LayersAndParts.FirstOrDefault(l => l.Layer.LayerIndex == part.Layer)?.Layer);
                CNCMarkingRule markigConfig = btlxJob.ConfigApplied.MarkingConfig.GetMarkingConfigForElementType(type);
                // MEM fields: UID, designation, member type id with spaces removed (empty if
                // null), length, height and width in export units, timber grade, fence length,
                // count, and P.
                wr.WriteLine($"     MEM,{part.UID},"
                             + $"{part.Designation},"
                             + $"{markigConfig.GenerateMemberTypeIdName(part.GetParsedElement().E, "0", this._docH)?.Replace(" ", "")},"
                             + $"{ConvertFromBtlxMillimiters(part.Length, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())},"
                             + $"{ConvertFromBtlxMillimiters(part.Height, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())},"
                             + $"{ConvertFromBtlxMillimiters(part.Width, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())},"
                             + $"{part.TimberGrade},"
                             + $"{DefineFenceLength(btlxJob, part)},"
                             + $"{part.Count}," +
                             $"P");

                if (part.Processings != null)
                {
                    if (part.Processings.Items != null && part.Processings.Items.Count > 0)
                    {
                        //we need to write saw cut operation forst
                        List<BTLxXml.ProcessingBaseType> sawCuts = part.Processings.Items.FindAll(x => x?.ProcessedCut?.Type == CutType.JackRafterCut);
                        part.Processings.Items.RemoveAll(x => x?.ProcessedCut?.Type == CutType.JackRafterCut);

                        foreach (BTLxXml.ProcessingBaseType sawCut in sawCuts)
                        {
                            // Items with the JackRafterCut type whose class is not
                            // JackRafterCutType are removed above but write nothing.
                            if (sawCut is BTLxXml.JackRafterCutType t)
                                WriteSawCutOperation(wr, btlxJob, part, t);
                        }
                        foreach (BTLxXml.ProcessingBaseType operation in part.Processings.Items)
                        {
                            if (operation != null)
                            {
                                // Checks run in this order: text, then marking, then the cut type.
                                // Cut types not listed in the switch, and items whose class does
                                // not match their case, write nothing.
                                if (operation is BTLxXml.TextType)
                                {
                                    // text type 
                                    if (operation is BTLxXml.TextType tType)
                                        WriteTextTypeOperation(wr, btlxJob, part, tType);
                                }
                                else if (operation is BTLxXml.MarkingType)
                                {
                                    if (operation is BTLxXml.MarkingType marking)
                                        WriteMarkingLabelTypeOperation(wr, btlxJob, part, marking, panelId);
                                }
                                else if (operation.ProcessedCut != null)
                                {
                                    switch (operation.ProcessedCut.Type)
                                    {
                                        case CutType.HoleCircle:
                                        case CutType.HoleRectangular:
                                        case CutType.Spindle:
                                            if (operation is BTLxXml.DrillingType drillingType)
                                                WriteDrillCut(wr, btlxJob, part, drillingType);
                                            break;
                                        case CutType.Mortise:
                                        case CutType.Pocket:
                                        case CutType.Short:
                                        case CutType.PocketGrooveFull:
                                            if (operation is BTLxXml.MortiseType mortiseType)
                                                WriteHousing(wr, btlxJob, part, mortiseType);
                                            break;
                                        case CutType.BridleCut:
                                        case CutType.ShopEndCut:
                                            if (operation is BTLxXml.LapType lapType)
                                                WriteSeathingTypeCut(wr, btlxJob, part, lapType);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Sheathing takes its points from the sheet contour. Every other type takes eight
                // points from the element's edge lines.
                if (type==CNCElementType.Sheathing)
                {
                    this.WriteMemberElevationViewPointsSheathing(wr, btlxJob, part);
                }
                else
                {
                    this.WriteMemberElevationViewPoints(wr, btlxJob, part);
                }
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Collects the distinct points of all cut faces that lie on the fence side plane and
        /// projects them onto the table side. It then takes the distance between the two points
        /// furthest apart, converted from feet. For example, two points 2400 mm apart give "2400"
        /// in millimetre export.
        /// </summary>
        private string DefineFenceLength(BTLxXml.BTLx btlxJob, BTLxXml.PartType part)
        {
            try
            {
                IParsedElement showedParsedElement = part.GetParsedElement();

                List<XYZ> cutPoints = FaceInfo.CollectAllCutFacesPoints(showedParsedElement.Faces).GetDistinctPoints().ToList().FindAll(p => showedParsedElement.BP.FenceSide.IsOnPlane(p));
                cutPoints = showedParsedElement.BP.TableSide.Project(cutPoints).GetMostDistantTwoPoints();
                return ConvertFromApiLength(cutPoints[0].DistanceTo(cutPoints[1]), btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());
            }
            catch (Exception ex) { }

            // Reached when any step above throws, for example when fewer than two points come
            // back. The BTLx part length is used instead.
            return ConvertFromBtlxMillimiters(part.Length, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());
        }

        private void WriteSawCutOperation(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part, BTLxXml.JackRafterCutType sawCut)
        {
            try
            {
                // FT orientation writes 1. Any other orientation writes 2.
                var typeCnc = sawCut.Orientation == BTLxXml.JackRafterCutTypeOrientation.FT ? 1 : 2;

                // ECT fields: angle, inclination, turn angle fixed at 0, orientation code.
                wr.WriteLine($"         ECT," +
                             $"{ConvertToDegrees(sawCut.Angle)}," +
                             $"{ConvertToDegrees(sawCut.Inclination)}," +
                             $"{0 /* Angle of Turn */}," +
                             $"{typeCnc}");
            }
            catch (Exception ex) { MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error); }
        }

        private void WriteTextTypeOperation(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part, BTLxXml.TextType txt)
        {
            try
            {
                // If Text is empty, indexing Text[0] throws and the catch shows it, so no PRT line
                // is written.
                wr.WriteLine("         PRT," +
                             $"{ConvertFromBtlxMillimiters(txt.StartX, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," +
                             $"{ConvertFromBtlxMillimiters(txt.StartY, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," +
                             $"{txt.Text[0]}," +
                             $"L," +
                             $"Arial," +
                             $"{ConvertFromBtlxMillimiters(txt.TextHeight, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}"
                );
            }
            catch (Exception ex) { MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Writes two faces of four points each, read from the element's BP lines. Each face goes:
        /// start of the table edge, both ends of the board top edge, end of the table edge. The
        /// fence side comes first, then the opposite side.
        /// </summary>
        private void WriteMemberElevationViewPoints(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part)
        {
            try
            {
                IParsedElement showedParsedElement = part.GetParsedElement();

                XYZ pointToAddOne = showedParsedElement.BP.TableFenceL.GetEndPoint(0);
                XYZ pointToAddTwo = showedParsedElement.BP.BoardTopFenceL.GetEndPoint(0);
                XYZ pointToAddThree = showedParsedElement.BP.BoardTopFenceL.GetEndPoint(1);
                XYZ pointToAddFour = showedParsedElement.BP.TableFenceL.GetEndPoint(1);

                XYZ pointToAddFive = showedParsedElement.BP.TableFenceOpositeL.GetEndPoint(0);
                XYZ pointToAddSix = showedParsedElement.BP.BoardTopOpositeFenceL.GetEndPoint(0);
                XYZ pointToAddSeven = showedParsedElement.BP.BoardTopOpositeFenceL.GetEndPoint(1);
                XYZ pointToAddEight = showedParsedElement.BP.TableFenceOpositeL.GetEndPoint(1);

                List<XYZ> pointsToaddToWrite = new List<XYZ>
                {
                    pointToAddOne,
                    pointToAddTwo,
                    pointToAddThree,
                    pointToAddFour,
                    pointToAddFive,
                    pointToAddSix,
                    pointToAddSeven,
                    pointToAddEight,
                };

                foreach (XYZ pointToAdd in pointsToaddToWrite)
                {
                    // All eight points go through the provider with the job's frame. A null result
                    // drops that point, so fewer than eight PEC lines can appear.
                    XYZ projected = _pointByFrameBoundigPlanesProvider.Provide(new PointByFrameBoundigPlanesProviderArgs(btlxJob.ParsedFrame, btlxJob.ParsedFrame.BP, pointToAdd));

                    if (projected != null)
                    {
                        // Each projected coordinate is in feet and is converted on its own.
                        var x = ConvertFromApiLength(projected.X, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());
                        var y = ConvertFromApiLength(projected.Y, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());
                        var z = ConvertFromApiLength(projected.Z, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());

                        wr.WriteLine($"         PEC,{x},{y},{z}");
                    }
                }
            }
            catch (Exception ex) { MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error); }
        }

        private void WriteMemberElevationViewPointsSheathing(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part)
        {
            try
            {
                // Only a ParsedSheat element yields points. Any other element writes no PEC lines.
                if (part.GetParsedElement() is ParsedSheat showedParsedElement)
                {
                    // Each contour curve is projected onto the layer's front plane, and the end
                    // point of each projected curve is kept, giving one point per curve.
                    List<XYZ> pointsToaddToWrite = part.ParsedLayer.BP.Front.Project(showedParsedElement.ProfileContour.ContourLoop).Select(x => x.GetEndPoint(1)).ToList();

                    // The front points are projected onto the back plane, and the front points are
                    // appended after them. A contour of four curves therefore writes four back
                    // points, then four front points.
                    List<XYZ> points = part.ParsedLayer.BP.Back.Project(pointsToaddToWrite);
                    points.AddRange(pointsToaddToWrite);

                    foreach (XYZ pointToAdd in points)
                    {
                        XYZ projected = _pointByFrameBoundigPlanesProvider.Provide(new PointByFrameBoundigPlanesProviderArgs(btlxJob.ParsedFrame, btlxJob.ParsedFrame.BP, pointToAdd));

                        if (projected != null)
                        {
                            var x = ConvertFromApiLength(projected.X, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());
                            var y = ConvertFromApiLength(projected.Y, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());
                            var z = ConvertFromApiLength(projected.Z, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits());

                            wr.WriteLine($"         PEC,{x},{y},{z}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
            }
        }

        private void WriteMarkingLabelTypeOperation(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part, BTLxXml.MarkingType marking, int panelId)
        {
            try
            {
                // Stays null unless a part's beam element has the same UniqueId as the marked
                // beam. When null, the UID and designation fields are written empty.
                BTLxXml.PartType partBeam = null;

                if (marking.MarkingInfo != null && marking.MarkingInfo.Beam != null && marking.MarkingInfo.Beam.E != null)
                {
                    partBeam = btlxJob.Project.Parts.Part.Find(x => x.ParsedBeam?.ParsedBeam?.E?.UniqueId == marking.MarkingInfo.Beam?.E?.UniqueId);
                }

                wr.WriteLine($"         MRK,"
                             + $"{ConvertFromBtlxMillimiters(marking.StartXLast, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //X centre point
                             + $"{ConvertFromBtlxMillimiters(marking.Width, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //width
                             + $"F,"
                             + $"{panelId}," //panel ID
                             + $"{partBeam?.UID}," //Member ID
                             + $"{partBeam?.Designation}," //designation
                             + $", ");//circle indicators
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
            }
        }

        private void WriteDrillCut(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part, BTLxXml.DrillingType drill)
        {
            try
            {
                // The distance from the fence side plane to the insertion point is in feet. It is
                // turned into millimetres at 2 decimals and written over drill.StartY, which
                // changes the processing object. For example, 0.5 ft gives 152.4 mm, and inch
                // export then writes 6. A part with no ParsedBeam throws here, and no HCD line is
                // written.
                double distance = part.ParsedBeam.ParsedBeam.BP.FenceSide.DistanceTo(drill.ProcessedCut.InsertionPoint);
                drill.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(distance, _docH.CurrentProjectDocument, 2);

                wr.WriteLine($"         HCD,"
                             + $"{ConvertFromBtlxMillimiters(drill.StartX, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())},"
                             + $"{ConvertFromBtlxMillimiters(drill.StartY, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())},"
                             + $"{ConvertFromBtlxMillimiters(drill.Diameter, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())},"
                             + $",Arial,8");
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
            }
        }

        private void WriteHousing(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part, BTLxXml.MortiseType housing)
        {
            try
            {
                // Same as in WriteDrillCut: StartY is replaced by the fence side distance in
                // millimetres before writing. A part with no ParsedBeam throws and writes no HCR
                // line.
                double distance = part.ParsedBeam.ParsedBeam.BP.FenceSide.DistanceTo(housing.ProcessedCut.InsertionPoint);

                housing.StartY = MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(distance, _docH.CurrentProjectDocument, 2);

                wr.WriteLine($"         HCR,"
                             + $"{ConvertFromBtlxMillimiters(housing.StartX, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //X start point
                             + $"{ConvertFromBtlxMillimiters(housing.StartY, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //Y start point
                             + $"{ConvertFromBtlxMillimiters(housing.Width, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //width
                             + $"{ConvertFromBtlxMillimiters(housing.Length, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //length
                             + $"{ConvertFromBtlxMillimiters(housing.ShapeRadius, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //rounded radius
                             + $"," //circle indicator
                             + $"Arial," //font
                             + $"8" //Chr
                );
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
            }
        }

        private void WriteSeathingTypeCut(StreamWriter wr, BTLxXml.BTLx btlxJob, BTLxXml.PartType part, BTLxXml.LapType seatCut)
        {
            try
            {
                // TRN fields: start X, length, depth in export units, then F and two empty fields.
                wr.WriteLine($"         TRN,"
                             + $"{ConvertFromBtlxMillimiters(seatCut.StartX, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //X start point
                             + $"{ConvertFromBtlxMillimiters(seatCut.Length, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //length
                             + $"{ConvertFromBtlxMillimiters(seatCut.Depth, btlxJob.ConfigApplied.GetRoundingPrecision(), btlxJob.ConfigApplied.GetExportUnits())}," //depth
                             + $"F,,"
                );
            }
            catch (Exception ex)
            {
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts Revit internal lengths, which are in feet, to inches or millimetres at the
        /// given rounding, written with a point before the decimals whatever the culture, since
        /// the file's fields are separated by commas.
        /// </summary>
        private string ConvertFromApiLength(double val, int rounding, ExportUnits exportUnits)
        {
            if (exportUnits == ExportUnits.Inches)
                return MyUnit.ConvertToDecimalInchesFromApiWithRoundingSpecified(val, _docH.CurrentProjectDocument, rounding).ToString(CultureInfo.InvariantCulture);
            else
                return MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(val, _docH.CurrentProjectDocument, rounding).ToString(CultureInfo.InvariantCulture);
        }

        private string ConvertFromBtlxMillimiters(double val, int rounding, ExportUnits exportUnits)
        {
            // BTLx values are in millimetres. Dividing by 304.8 turns them into feet, the API
            // length unit, before converting to inches or millimetres at the given rounding.
            // For example, 609.6 mm gives 2 ft, which becomes 24 in. Written as ConvertFromApiLength writes.
            if (exportUnits != ExportUnits.Millimeters)
            {
                //conversion from btlx internal units (millimeters) to feets
                return MyUnit.ConvertToDecimalInchesFromApiWithRoundingSpecified(val / 304.8, _docH.CurrentProjectDocument, rounding).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return MyUnit.ConvertToMillimetersFromApiWithRoundingSpecified(val / 304.8, _docH.CurrentProjectDocument, rounding).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Angles are passed through unchanged, so they are written in whatever unit the BTLx data
        /// holds, with a point before the decimals whatever the culture.
        /// </summary>
        private string ConvertToDegrees(double angle)
        {
            return angle.ToString(CultureInfo.InvariantCulture);
        }
    }
}

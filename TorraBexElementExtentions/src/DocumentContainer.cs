using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TorraBex.ElementExtentions
{
    /// <summary>
    /// The current Revit application, its active UI document and document, handed to the services.
    /// </summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIApplication uiApp)
        {
            UiApp = uiApp;
            UiDoc = uiApp.ActiveUIDocument;
            Doc = UiDoc?.Document;
            CurrentProjectDocument = Doc;
        }

        public UIApplication UiApp { get; }
        public UIDocument UiDoc { get; }
        public Document Doc { get; }
        public Document CurrentProjectDocument { get; }
    }
}

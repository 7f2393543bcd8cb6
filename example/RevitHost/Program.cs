// The host's part: plays Revit for the add-in. It creates the stand-in application with an empty document
// and calls Execute of the external command named on the command line.
using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: RevitHost <command class, e.g. TorraBex.Revit.FramingExtensions4D.Commands.CncExportCommand>");
                return 2;
            }

            Type commandType = typeof(TorraBex.Licensing.LicencingValidation).Assembly.GetType(args[0], true);
            var document = new Document();
            var uiApplication = new UIApplication(new Application())
            {
                ActiveUIDocument = new UIDocument(document) { ActiveView = new View(document) },
            };

            var command = (IExternalCommand)Activator.CreateInstance(commandType);
            string message = string.Empty;
            Result result = command.Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet());
            Console.WriteLine($"{args[0]}: {result} {message}");
            return result == Result.Failed ? 1 : 0;
        }
    }
}

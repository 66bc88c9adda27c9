// Does the host application's part and no more, so the plug-in can be started and used:
// composes it through MEF, lists the signatures, signs them and saves when it is asked to.
using Ixnemex.Concord.EE.IExtensions;
using System;
using System.ComponentModel.Composition.Hosting;
using NLog;

namespace EVVALOR.DemoEventPlugin.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            LogManager.Setup().LoadConfiguration(c => c.ForLogger().WriteToConsole());
            var container = new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory));
            var document = container.GetExportedValue<IDocumentInfo>();
            var notification = container.GetExportedValue<IBusinessEventsNotification>();

            document.PDFFilePath = args[0];
            for (int i = 0; i < int.Parse(args[1]); i++)
            {
                document.SignaturesInfo.Add(new SignatureInfo());
            }
            notification.OnSaveDocument += (sender, e) => Console.WriteLine("Saving the document at {0}", document.PDFFilePath);

            for (ushort sigId = 0; sigId < document.SignaturesInfo.Count; sigId++)
            {
                document.SignaturesInfo[sigId].IsSigned = true;
                notification.SignatureSigned(sigId);
            }
            Console.WriteLine("Main window may close: {0}", notification.BeforeMainWindowClosing(document.PDFFilePath, false));
        }
    }
}

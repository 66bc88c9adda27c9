/*
 * Checks how the composed plug-in reacts when a signature is reported signed: whether it shows a
 * modal box and how many times it raises the save event. Each test sets the signed states and the
 * box's answer, then compares the pair that SignFirst returns.
 */
using Ixnemex.Concord.EE.IExtensions;
using System.ComponentModel.Composition.Hosting;
using System.Windows.Forms;
using Xunit;

namespace EVVALOR.DemoEventPlugin.Tests
{
    public class SavePDFPromoterTests
    {
        // Joins the plug-in as the host does, signs the first signature and answers any box;
        // tells whether the box showed and how many saves were raised.
        private static (bool prompted, int saves) SignFirst(DialogResult answer, params bool[] signed)
        {
            // Built from the assembly holding SavePDFPromoter, so both exports come from the
            // plug-in under test. Each call makes a new container, so no parts carry over between
            // tests.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(SavePDFPromoter).Assembly));
            var document = container.GetExportedValue<IDocumentInfo>();
            var notification = container.GetExportedValue<IBusinessEventsNotification>();
            foreach (var isSigned in signed)
            {
                document.SignaturesInfo.Add(new SignatureInfo { IsSigned = isSigned });
            }
            int saves = 0;
            notification.OnSaveDocument += (sender, e) => saves++;

            bool prompted = false;
            // A WinForms timer ticks only while a message loop runs, which here is the modal box's
            // own loop. Setting DialogResult closes the box so that SignatureSigned can return,
            // and with no box the call returns before any tick.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    prompted = true;
                    Application.OpenForms[0].DialogResult = answer;
                }
            };
            timer.Start();
            notification.SignatureSigned(0);
            timer.Stop();
            return (prompted, saves);
        }

        [Fact]
        public void AllSignedAndYesSaves()
        {
            Assert.Equal((true, 1), SignFirst(DialogResult.Yes, true, true));
        }

        [Fact]
        public void AllSignedAndNoSkipsTheSave()
        {
            Assert.Equal((true, 0), SignFirst(DialogResult.No, true, true));
        }

        [Fact]
        public void OneUnsignedDoesNotPrompt()
        {
            Assert.Equal((false, 0), SignFirst(DialogResult.Yes, true, false));
        }
    }
}

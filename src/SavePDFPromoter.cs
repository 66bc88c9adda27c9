/*
 * Plugin class exported through MEF under two contracts; it reacts to host notifications and holds
 * document state. When a signature is reported signed, it checks whether every entry in
 * SignaturesInfo is signed, asks the user with a Yes/No box, and on Yes raises OnSaveDocument for
 * subscribers to act on. The other notifications do nothing, and the document properties are plain
 * settable values.
 */
using Ixnemex.Concord.EE.IExtensions;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using NLog;

namespace EVVALOR.DemoEventPlugin
{
    [Export(typeof(IBusinessEventsNotification))]
    [Export(typeof(IDocumentInfo))]
    public class SavePDFPromoter : IBusinessEventsNotification, IDocumentInfo
    {
        private static readonly Logger logger = LogManager.GetLogger("SavePDFPromoter");
        
        public IList<SignatureInfo> SignaturesInfo { get; } = new List<SignatureInfo>();


        public Func<IEnumerable<ElementInfo>> GetElementsInfo { get; set; }
        


        public SavePDFPromoter()
        {

        }

        #region IBusinessEventsNotification

        public event EventHandler OnMinimizeWindow;

        public event EventHandler OnSaveDocument;

        public void SignatureSigned(ushort sigId)
        {
            logger.Debug("New signature has been sigend, sig ID: {0}", sigId);

            // All returns true on an empty list, so with no entries every signing triggers the
            // prompt.
            if (SignaturesInfo.All(si => si.IsSigned))
            {
                // Yes is the default button, so pressing Enter accepts the save.
                var saveResult = MessageBox.Show("All signatures has been signed, save PDF?", "PDF Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // Any answer other than Yes returns here without raising the event.
                if (saveResult != DialogResult.Yes)
                {
                    logger.Info("User rejected the save propmpt message box");
                    return;
                }

                // With no subscribers, the null-conditional skips the call, so accepting the
                // prompt then has no effect.
                OnSaveDocument?.Invoke(this, EventArgs.Empty);
            }
        }
        #region [Not Implemented]
        public void SignatureRemoved(ushort sigId) { }
        public void FileOpened(string filePath, Guid fileId) { }
        public void FileSaved(string filePath, Guid fileId) { }
        public void NewSignatureAdded(ushort sigId) { }
        public void NewImageAdded(ushort imgId) { }
        public void SignatureCleared(ushort sigId) { }
        public void ApplicationExit() { }
        public void newSignerAdded(string signerName) { }
        /// <summary>
        /// Returns true whatever the path or saved flag.
        /// </summary>
        public bool BeforeMainWindowClosing(string openPdfPath, bool isSaved) { return true; }
        public void FileClosed(string filePath, Guid fileId) { }
        public void ImageRemoved(ushort imgId) { }
        public void ImageCleared(ushort imgId) { }
        public void SignaturesTemplateLoaded(Guid fileId) { }
        public void ImageUpload(ushort imgId) { }
        #endregion

        #endregion //IBusinessEventsNotification

        #region IDocumentInfo
        public string PDFFilePath { get; set; }

        public Guid FileId { get; set; }

        public bool DocumentDirty { get; set; }

        #pragma warning disable CS0067 
        public event EventHandler<CloseDocumetEventArgs> OnCloseDocument;

        public event EventHandler<OpenDocumentEventArgs> OnOpenDocument;
        #pragma warning restore CS0067
        #endregion
    }
}

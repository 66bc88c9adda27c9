// Stand-in for the host application's extension SDK, which is not to be had here:
// only what the plug-in uses, written from it.
using System;
using System.Collections.Generic;

namespace Ixnemex.Concord.EE.IExtensions
{
    public interface IBusinessEventsNotification
    {
        event EventHandler OnMinimizeWindow;
        event EventHandler OnSaveDocument;
        void SignatureSigned(ushort sigId);
        void SignatureRemoved(ushort sigId);
        void FileOpened(string filePath, Guid fileId);
        void FileSaved(string filePath, Guid fileId);
        void NewSignatureAdded(ushort sigId);
        void NewImageAdded(ushort imgId);
        void SignatureCleared(ushort sigId);
        void ApplicationExit();
        void newSignerAdded(string signerName);
        bool BeforeMainWindowClosing(string openPdfPath, bool isSaved);
        void FileClosed(string filePath, Guid fileId);
        void ImageRemoved(ushort imgId);
        void ImageCleared(ushort imgId);
        void SignaturesTemplateLoaded(Guid fileId);
        void ImageUpload(ushort imgId);
    }

    public interface IDocumentInfo
    {
        IList<SignatureInfo> SignaturesInfo { get; }
        Func<IEnumerable<ElementInfo>> GetElementsInfo { get; set; }
        string PDFFilePath { get; set; }
        Guid FileId { get; set; }
        bool DocumentDirty { get; set; }
        event EventHandler<CloseDocumetEventArgs> OnCloseDocument;
        event EventHandler<OpenDocumentEventArgs> OnOpenDocument;
    }

    public class SignatureInfo
    {
        public bool IsSigned { get; set; }
    }

    public class ElementInfo { }

    public class CloseDocumetEventArgs : EventArgs { }

    public class OpenDocumentEventArgs : EventArgs { }
}

/*
 * Wraps a native type-label composer held as a raw pointer. The constructor creates it from a
 * label file and a PrintingSettingsManaged object, Print passes a copy count to it, and Dispose
 * deletes it. Any status other than eOk becomes an Exception. Its text joins a general error
 * string with a case-specific one, both looked up in this type's resources. After Dispose the
 * pointer is null, so Print must not be called on a disposed wrapper.
 */
namespace Nokia.CareSuite.TypeLabel
{
    using System;
    using System.Resources;

    public partial class TypeLabelWrapper : System.IDisposable
    {
        private unsafe ITypeLabelComposer* m_pComposer;
        private System.Resources.ResourceManager m_resourceManager;

        public unsafe TypeLabelWrapper(string labelFile, Nokia.CareSuite.Extensions.PrintingSettingsManaged settings)
        {
            // A ResourceManager keyed on this type looks up strings in the resource set named
            // after TypeLabelWrapper.
            this.m_resourceManager = new System.Resources.ResourceManager(typeof(TypeLabelWrapper));
            this.m_pComposer = TypeLabelComposerModule.CreateTypeLabelComposer(labelFile, settings);
        }

        /// <summary>
        /// Frees the composer once; the field is cleared so that disposing again does nothing.
        /// </summary>
        private unsafe void ReleaseComposer()
        {
            if (this.m_pComposer != null)
            {
                TypeLabelComposerModule.DeleteTypeLabelComposer(this.m_pComposer);
                this.m_pComposer = null;
            }
        }

        public void Print()
        {
            // This overload prints one copy.
            this.Print(1);
        }

        public unsafe void Print(int copies)
        {
            // Dereferences the composer pointer directly. The returned status decides whether
            // HandleStatusCode runs.
            ITypeLabelComposer.StatusCode statusCode = this.m_pComposer->Print(copies);
            if (statusCode != ITypeLabelComposer.StatusCode.eOk)
            {
                this.HandleStatusCode(statusCode);
            }
        }

        /// <summary>
        /// Never returns normally. Each listed status throws with its own message, and any other
        /// value leaves the switch and reaches the unexpected-error throw. For example,
        /// eInitExtFilerError yields the general text followed by the filtering text.
        /// </summary>
        private void HandleStatusCode(ITypeLabelComposer.StatusCode statusCode)
        {
            // Fetched first because every thrown message starts with it. GetString returns null
            // for a missing key, and string concatenation treats null as empty.
            string generalMessage = this.m_resourceManager.GetString("GetSourceFactories_Error_General");
            switch (statusCode)
            {
                case ITypeLabelComposer.StatusCode.eCallEPCManager:
                    {
                        string message = this.m_resourceManager.GetString("FileNotFound_Error");
                        throw new Exception(generalMessage + message);
                    }
                case ITypeLabelComposer.StatusCode.eInitExtFilerError:
                    {
                        string message = this.m_resourceManager.GetString("XmlFileFilteringError_Error");
                        throw new Exception(generalMessage + message);
                    }
                case ITypeLabelComposer.StatusCode.eUnknown:
                    {
                        string message = this.m_resourceManager.GetString("UnspecifiedGeneralError_Error");
                        throw new Exception(generalMessage + message);
                    }
            }
            // Reached for any status not matched above.
            string unexpectedMessage = this.m_resourceManager.GetString("UnexpectedGeneralError_Error");
            throw new Exception(generalMessage + unexpectedMessage);
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseComposer();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

/*
 * Event data that carries one PreviewObject, set once in the constructor and readable only through
 * the PreviewObject property.
 */
namespace eTax3.Controls
{
    using System;

    public class PreviewSelectedPageArgs : EventArgs
    {
        private PreviewObject previewObject;

        public PreviewSelectedPageArgs(PreviewObject selectedObject)
        {
            // The argument is stored without a check, so a null selectedObject reaches handlers as
            // a null PreviewObject.
            this.previewObject = selectedObject;
        }

        public PreviewObject PreviewObject
        {
            get
            {
                return this.previewObject;
            }
        }
    }
}

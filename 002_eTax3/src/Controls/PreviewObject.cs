/*
 * Holds the data for one preview entry: a print document, an index, and the per-page preview info
 * array. The designer constructor registers the object with a container. The other constructor
 * fills all three values directly.
 */
using System.Drawing.Printing;
using System.ComponentModel;


namespace eTax3.Controls
{
    /// <summary>
    /// Object that stores page information for a preview.
    /// </summary>
    public class PreviewObject : System.ComponentModel.Component
    {
        private int index;
        private System.Drawing.Printing.PrintDocument document;
        private System.ComponentModel.Container components = null;
        private int pageNumber = 0;

        /// <summary>
        /// Per-page preview image and size entries; null until set through the second constructor
        /// or the PageInfo setter.
        /// </summary>
        private System.Drawing.Printing.PreviewPageInfo[] info;

        public PrintDocument Document
        {
            get
            {
                return document;
            }
            set
            {
                document = value;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public PreviewPageInfo[] PageInfo
        {
            get
            {
                return info;
            }
            set
            {
                info = value;
            }
        }


        /// <summary>
        /// Adds itself to the given container, so the container disposes it together with its other
        /// components; a null container makes Add throw before InitializeComponent runs.
        /// </summary>
        public PreviewObject(System.ComponentModel.IContainer container)
        {
            components = null;
            pageNumber = 0;
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// The array and document are stored as references, so later changes to them by the caller
        /// are seen through Document and PageInfo.
        /// </summary>
        public PreviewObject(PreviewPageInfo[] info, PrintDocument document, int index)
        {
            components = null;
            pageNumber = 0;
            InitializeComponent();

            this.info = info;
            this.document = document;
            this.index = index;

        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent runs in both constructors, so components is non-null after
            // construction; it is disposed only on an explicit Dispose, not from the finalizer
            // path where disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

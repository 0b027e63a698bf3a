/*
 * Base debugger view for any read-only document element. It adds the element's Document, read from
 * the wrapped element on each access, to the Name and ID inherited from RensazaComponentDebugView.
 * SetDocument throws NotSupportedException.
 */
namespace EvraLix.Diagnostics.Debugging.ViewProxies
{
    using EvraLix.Interfaces;

    internal class DocumentElementDebugView<T>
    :
    RensazaComponentDebugView<T>,
    IReadOnlyDocumentElement
    where
    T : IReadOnlyDocumentElement
    {
        #region 'Structors'

        #region constructors

        public DocumentElementDebugView(T DocumentElement)
        :
        base(DocumentElement)
        {}

        #endregion constructors

        #endregion 'Structors'

        #region 'Properties'

        #region Document

        public IDocument Document
        {
            get
            {
                return _Component.Document;
            }
        }

        #endregion Document

        #endregion 'Properties'

        #region 'Methods'

        #region IDocumentElement

        /// <summary>
        /// Throws for every argument, including null, so the view can neither detach nor relink the
        /// element.
        /// </summary>
        public bool SetDocument(IDocument Document)
        {
            throw new System.NotSupportedException();
        }

        #endregion IDocumentElement

        #endregion 'Methods'
    }
}

/*
 * An abstract base for document templates that supplies the name, description and style-update
 * state, and positions the caret before a subclass inserts its content. Subclasses set the
 * protected fields in their constructors. They call the base PerformTask first, then capture the
 * caret position it leaves.
 */
namespace VelteVel.Views.Templates
{
	using System;
	using System.Windows.Forms;
    using TXTextControl;

    public abstract class TemplateBase : ITemplate
    {
        #region Members & Attributes
        protected string m_strName = String.Empty;
        public string Name
        {
            get { return m_strName; }
        }
        protected string m_strDescription = String.Empty;
        public string Description
        {
            get { return m_strDescription; }
        }
        protected TemplateInsertionPosition m_DefaultTemplatePosition = TemplateInsertionPosition.CurrentPosition;
        /// <summary>
        /// Set by subclasses that add a paragraph style to the document, and reported through
        /// StyleUpdated.
        /// </summary>
        protected bool m_blnStyleUpdated = false;
        public bool StyleUpdated
        {
            get { return m_blnStyleUpdated;}
        }
        protected bool m_blnShowInsertionDialog = true;
        #endregion

        #region Constructors
        public TemplateBase()
        {

        }
        #endregion

        #region Template Interface
        public virtual void PerformTask(TXTextControl.TextControl txtctrl)
        {
            
            // The dialog starts at the template's default position and receives the document's
            // page count as PageMax.
            if (this.m_blnShowInsertionDialog)
            {
                TemplateInputForm dlgTemplateInputForm = new TemplateInputForm();
                dlgTemplateInputForm.InsertionPosition = this.m_DefaultTemplatePosition;
                dlgTemplateInputForm.PageMax = txtctrl.Pages;
                dlgTemplateInputForm.ShowDialog();

                // The choice is read from the form however the form was closed. CurrentPosition
                // leaves the caret alone and FirstPage moves it to text position 0. Page builds a
                // position from the page number the user entered plus two zero arguments.
                switch (dlgTemplateInputForm.InsertionPosition)
                {
                    case TemplateInsertionPosition.CurrentPosition:
                        {
                            break;
                        }
                    case TemplateInsertionPosition.FirstPage:
                        {
                            txtctrl.InputPosition = new InputPosition(0);
                            break;
                        }
                    case TemplateInsertionPosition.Page:
                        {
                            txtctrl.InputPosition = new InputPosition(dlgTemplateInputForm.InsertAtPageNumber, 0, 0);
                            break;
                        }
                }
            }

            
        }
        #endregion

    }
}

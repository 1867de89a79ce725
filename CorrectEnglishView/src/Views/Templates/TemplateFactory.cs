/*
 * Holds the one shared list of available document templates, built once when the class is first
 * used. The static constructor creates the single instance and fills its list, so GetInstance does
 * not return null and every caller gets the same list.
 */
using System.Collections;
using System.Windows.Forms;
using System.Resources;

namespace VelteVel.Views.Templates
{
	/// <summary>
	/// Summary description for TemplateFactory.
	/// </summary>
	public class TemplateFactory
	{
    private static TemplateFactory m_Instance;
 
    static TemplateFactory()
    {
      m_Instance = null;
      m_Instance = new TemplateFactory();
      m_Instance.LoadTemplates();

     
    }
    /// <summary>
    /// Private constructor to stop the class being constructed.
    /// </summary>
    private TemplateFactory() {}
    /// <summary>
    /// This initializer runs as part of the private constructor, so the list already exists when
    /// the static constructor calls LoadTemplates.
    /// </summary>
    private System.Collections.ArrayList m_lstTemplates = new System.Collections.ArrayList();
 

    public static TemplateFactory GetInstance()
    {
      return m_Instance;
    }

    private void LoadTemplates()
    {
      
      // The order of these additions is the order in which the template browser lists them.
      m_lstTemplates.Add(new AgendaTemplate());
      m_lstTemplates.Add(new APATitlePageTemplate());
      m_lstTemplates.Add(new BusinessLetterTemplate());
      m_lstTemplates.Add(new CMSTitlePageTemplate());
      m_lstTemplates.Add(new CoverLetterTemplate());
      m_lstTemplates.Add(new CVTemplate());
      m_lstTemplates.Add(new MemoTemplate());
      m_lstTemplates.Add(new MLATitlePageTemplate());
      m_lstTemplates.Add(new OutlineTemplate());
      m_lstTemplates.Add(new ChronologicalResumeTemplate());
    }

    public System.Collections.IList GetTemplates()
    {
      // Returns the list itself, not a copy, so any change a caller makes is seen by every later
      // caller.
      return m_lstTemplates;
    }
	}
}

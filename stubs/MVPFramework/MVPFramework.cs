// Stand-in for the MVPFramework library, which is not served: a small working replacement with
// only the members that the installer calls.
using System;
using System.Windows.Forms;

namespace MVPFramework
{
    /// <summary>
    /// Names the view logic class that a presenter creates for its view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ViewLogicBindingAttribute : Attribute
    {
        public ViewLogicBindingAttribute(Type viewLogicType)
        {
            ViewLogicType = viewLogicType;
        }

        public Type ViewLogicType { get; private set; }
    }

    /// <summary>
    /// A presenter creates, in its constructor, the view logic that its ViewLogicBinding names.
    /// </summary>
    public abstract class Presenter<TView> where TView : class
    {
        protected Presenter()
        {
            var binding = (ViewLogicBindingAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ViewLogicBindingAttribute));
            View = (TView)Activator.CreateInstance(binding.ViewLogicType);
        }

        public TView View { get; private set; }
    }

    /// <summary>
    /// Holds the form of a view. A form that has been disposed is replaced by a new one when
    /// target is next read.
    /// </summary>
    public abstract class ViewLogic<TForm, TView> where TForm : Form, new()
    {
        private TForm m_target;

        protected ViewLogic()
        {
            m_target = new TForm();
        }

        public TForm target
        {
            get
            {
                if (m_target == null || m_target.IsDisposed)
                {
                    m_target = new TForm();
                }
                return m_target;
            }
        }
    }
}

/*
 * A base WPF window whose constructor sets a DockPanel with last-child fill as its content. It
 * then calls overridable hooks in a fixed order: main graph control, globals, window properties,
 * handlers.
 */
namespace GraphWPFBase
{
    using PABCSystem;
    using System.Windows;
    using System.Windows.Ink;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    
    
    public class GMainWindow : System.Windows.Window
    {
        
        public void InitFields()
        {
        }
        
        public virtual System.Windows.Controls.DockPanel CreateContent()
        {
            System.Windows.Controls.DockPanel panel = new System.Windows.Controls.DockPanel();
            panel.LastChildFill = true;
            return panel;
        }
        
        public virtual void InitMainGraphControl()
        {
        }
        
        public virtual void InitGlobals()
        {
        }
        
        public virtual void InitWindowProperties()
        {
        }
        
        public virtual void InitHandlers()
        {
        }
        
        /// <summary>
        /// The hooks are virtual calls made from this constructor, so a derived override runs
        /// before the derived constructor's own body. MainPanel already works inside them.
        /// </summary>
        public GMainWindow()
        {
            InitFields();
            this.Content = CreateContent();
            InitMainGraphControl();
            InitGlobals();
            InitWindowProperties();
            InitHandlers();
        }
        
        public System.Windows.Controls.DockPanel MainPanel()
        {
            return this.Content as System.Windows.Controls.DockPanel;
        }
    }
}

/*
 * Sets up the comparison window's chart and hidden menu through the designer half of the class,
 * and releases the components container when the form is disposed.
 */
using System.Windows.Forms;

using ZedGraph;

using MathEx.ExternalBallistic;


namespace BallisticCalculator
{
    public partial class CompareForm: System.Windows.Forms.Form
    {
        public CompareForm()
        {
            InitializeComponent();
        }


        protected override void Dispose( bool disposing )
        {
            // The designer code never assigns components, so this check prevents a null
            // dereference.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}

/*
 * Stand-in for the Elegant.Ui control library, which no package registry serves. It holds only
 * what the forms use: a plain Windows Forms button with the Id that the Designer sets.
 */
namespace Elegant.Ui
{
    public class Button : System.Windows.Forms.Button
    {
        public string Id { get; set; }
    }
}

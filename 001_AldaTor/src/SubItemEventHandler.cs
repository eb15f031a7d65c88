/*
 * Declares delegate signatures for sub-item events, end-of-edit events and parameterless
 * value-change notifications.
 */
using System.Windows.Forms;

namespace AldaTor
{
  public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
  public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
  public delegate void ValueChangedEventHandler();
}

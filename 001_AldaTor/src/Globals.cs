using System.Windows.Forms;
using System.ServiceProcess;
using System.Net.Mail;
using System.Web.Services;
using System.Management;
using System.Security.Principal;

namespace AldaTor
{
  //
  // Event types
  //
  /// <summary>
  /// Fired off from DBOptions class when the database changes
  /// </summary>
  public delegate void NewDatabaseEventHandler();
  /// <summary>
  /// Will be triggered on the start of an online check
  /// </summary>
  public delegate void OnlineCheckStartedEventHandler();
  /// <summary>
  /// Will be triggered on the completion of an online check
  /// </summary>
  public delegate void OnlineCheckCompletedEventHandler();
  /// <summary>
  /// Will be triggered on the completion of an online check and 
  /// returned data.  It is your responsibility to serialize the object.
  /// </summary>
  public delegate void OnlineUpdateReceivedEventHandler();  

}

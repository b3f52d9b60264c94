/*
 * Shows modal message boxes for the viewer, turning status codes or plain text into a dialog.
 * Every overload ends in the three-argument string overload of show, which calls MessageBox.Show.
 * A status code becomes text through AMLib.getErrorMessage, with any placeholder swapped for a
 * caller's argument. The showError variants use the error title and an exclamation icon, and
 * showTCPError reads its text from AMLib.getTCPErrorMessage.
 */
using System;
using System.Text;
using System.Windows.Forms;

public class AMMessage
{
  /// <summary>
  /// Placeholder inside native error text. For example, "Cannot open %s" with arg "prod" becomes
  /// "Cannot open prod".
  /// </summary>
  public const string BIND_PARAM = "%s";
  public const string MESSAGE_TITLE = "Appminder Viewer";
  public const string ERROR_TITLE = "Appminder Viewer Error";
  public const string INVALID_HOST = "An invalid hostname was specified.";
  public const string SAME_CONFIG_ALREADY_OPEN = "The configuration selected is already open.";
  public const string A_CONFIG_OPEN = "A configuration is already open, please close it before opening a new one.";
  public const string NO_SAVE = "The configuration has been changed, but has not been saved. Do you wish to save changes?";
  public const string ERROR_OVERWRITE = "The file exists do you want to overwrite it with the current version?";
  public const string RESOURCES_ALLOC = "Allocated resource are attached to this session to you wish to disconnect?";
  public const string CONFIG_IS_UNLOADING = "The configuration is unloading, please wait until it is unloaded before closing.";
  public const string CODING_ERROR = "An internal coding error has been detected. Operation Failed.";
  public const string NO_REMOVE_PRIMARY_BROK = "The primary broker for a service cannot be removed.";
  public const string INVALID_SERVICENAME = "Invalid Service Name specified.";
  public const string NO_MONITORS_FOUND = "No monitors were found in the name service selected.";
  public const string PASSWORDS_NO_MATCH = "Passwords do not match.";
  public const string HOST_REQUIRED = "A hostname must be specified when searching for DCE monitors.";
  public const string SERVICE_STOPPED = "Service stopped by another viewer!";
  public const string TCP_ERROR_TITLE = "TCP Transport Error";

  public static void show(uint status)
  {
    show(status, MESSAGE_TITLE, MessageBoxIcon.Asterisk);
  }

  public static void show(uint status, string arg)
  {
    show(status, MESSAGE_TITLE, arg, MessageBoxIcon.Asterisk);
  }

  public static void show(string message)
  {
    show(message, MESSAGE_TITLE, MessageBoxIcon.Asterisk);
  }

  public static void show(uint status, string title, MessageBoxIcon icon)
  {
    // Passing an empty arg means any placeholder in the message is removed rather than shown.
    show(status, title, string.Empty, icon);
  }

  public static void show(uint status, string title, string arg, MessageBoxIcon icon)
  {
    // The native call fills this buffer, which starts at 256 characters and can grow to at most
    // 2048.
    StringBuilder message = new StringBuilder(256, 2048);
    AMLib.getErrorMessage(status, message);
    // Replace runs even when arg is empty, and Trim drops padding left around the native text.
    show(message.ToString().Replace(BIND_PARAM, arg).Trim(), title, icon);
  }

  public static void show(string message, string title, MessageBoxIcon icon)
  {
    // Blocks until the user presses the only button, OK.
    MessageBox.Show(message, title, MessageBoxButtons.OK, icon);
  }

  public static void showError(uint status)
  {
    show(status, ERROR_TITLE, MessageBoxIcon.Exclamation);
  }

  public static void showError(uint status, string arg)
  {
    show(status, ERROR_TITLE, arg, MessageBoxIcon.Exclamation);
  }

  public static void showError(string message)
  {
    show(message, ERROR_TITLE, MessageBoxIcon.Exclamation);
  }

  public static void showTCPError()
  {
    StringBuilder messageText = new StringBuilder(256, 2048);
    // There is no placeholder substitution here, since the transport error text takes no argument.
    AMLib.getTCPErrorMessage(messageText);
    show(messageText.ToString().Trim(), TCP_ERROR_TITLE, MessageBoxIcon.Exclamation);
  }

  /// <summary>
  /// All members are static, so the private constructor keeps the class from being instantiated.
  /// </summary>
  private AMMessage()
  {
  }
}

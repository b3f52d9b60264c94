/// <summary>
/// Exception type whose constructors pass their arguments to AMException, and whose
/// showErrorMessage override shows the message text through AMMessage.showError.
/// </summary>
public class AMViewerException : global::AMException
{
    public AMViewerException()
    {
    }

    public AMViewerException(string message)
    : base(message)
    {
    }

    public AMViewerException(string message, System.Exception innerException)
    : base(message, innerException)
    {
    }

    public override void showErrorMessage()
    {
        AMMessage.showError(Message);
    }
}

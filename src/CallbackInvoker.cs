/// <summary>
/// Registers two delegates with Module1.Invoke under fixed keys, then fetches each by key, casts it
/// and calls it; the static constructor runs before either lookup.
/// </summary>
internal class CallbackInvoker
{
    private delegate void TextHandler(string txt);
    static CallbackInvoker()
    {
        Module1.Invoke.Add(163, new Callback(System.Windows.Forms.Application.DoEvents));
        Module1.Invoke.Add(164, new TextHandler(Licensing.ActivationLicenseProvider.DisplayText));
    }
    internal static void InvokeCallback()
    {
        try
        {
            ((Callback)Module1.Invoke.Invoke(163)).Invoke();
        }
        catch
        {
            throw;
        }
    }
    /// <summary>
    /// Passes txt to the handler stored under 164; any exception is rethrown as is.
    /// </summary>
    internal static void SendText(string txt)
    {
        try
        {
            ((TextHandler)Module1.Invoke.Invoke(164)).Invoke(txt);
        }
        catch
        {
            throw;
        }
    }
}

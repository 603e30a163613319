// Stand-in for the phone's native pop-ups (MobileNativeMessage, MobileNativeDialog): they are
// printed with their buttons. A dialog stays open until the start or a test answers it.
using System;

public enum MNDialogResult { YES, NO }

public class MobileNativeMessage
{
    public MobileNativeMessage(string title, string message)
    {
        MobileNativeDialog.Imprimir(title, message, "Ok");
    }
}

public class MobileNativeDialog
{
    /// <summary>
    /// The dialog on screen, waiting for an answer; null when none is.
    /// </summary>
    public static MobileNativeDialog abierto { get; private set; }

    public event Action<MNDialogResult> OnComplete;

    public MobileNativeDialog(string title, string message, string yes, string no)
    {
        Imprimir(title, message, yes + "] [" + no);
        abierto = this;
    }

    public void Responder(MNDialogResult resultado)
    {
        if (abierto == this)
        {
            abierto = null;
        }
        OnComplete?.Invoke(resultado);
    }

    internal static void Imprimir(string title, string message, string botones)
    {
        Console.WriteLine("Pop-up " + title + ": " + message.Replace("\n", " | ") + " [" + botones + "]");
    }
}

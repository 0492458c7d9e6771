/*
 * Declares empty UndoManager and rulerControl types and an interface exposing an UndoManager.
 */
namespace DrawTools
{
    public interface IUndoHandler
    {
        UndoManager undoManager { get; }
    }

    public class UndoManager
    {
    }

    public class rulerControl : System.Windows.Forms.Control
    {
    }
}

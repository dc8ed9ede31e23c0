/*
 * Named delegate types for FormBase events: file commands pass FileEventArgs, while find and
 * replace pass their own argument types.
 */
using System;

namespace CalraBex.UIControls {
    /// <summary>FormBase のイベントのハンドラ</summary>
    public delegate void NewFileHandler(object sender, FileEventArgs e);
    public delegate void OpenFileHandler(object sender, FileEventArgs e);
    public delegate void SaveFileHandler(object sender, FileEventArgs e);
    public delegate void SaveAsFileHandler(object sender, FileEventArgs e);
    public delegate void SaveAllFileHandler(object sender, FileEventArgs e);
    /// <summary>
    /// Undo, redo and the clipboard commands carry no data beyond plain EventArgs.
    /// </summary>
    public delegate void UndoHandler(object sender, EventArgs e);
    public delegate void RedoHandler(object sender, EventArgs e);
    public delegate void CutHandler(object sender, EventArgs e);
    public delegate void CopyHandler(object sender, EventArgs e);
    public delegate void PasteHandler(object sender, EventArgs e);
    public delegate void FindHandler(object sender, FindEventArgs e);
    public delegate void ReplaceHandler(object sender, ReplaceEventArgs e);
}

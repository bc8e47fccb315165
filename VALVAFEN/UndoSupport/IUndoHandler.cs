/*
 * Called by UndoManager with the command to reverse or reapply.
 */
namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// 执行撤销/重做命令的对象（主窗体按命令类型还原或重做绘图）
    /// </summary>
    public interface IUndoHandler
    {
        void Undo(UndoCommand cmd);

        void Redo(UndoCommand cmd);
    }
}

/*
 * Pairs an undo command with the handler object it applies to; the constructor leaves both unset
 * until assigned.
 */
namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// 撤销/重做堆栈的节点
    /// </summary>
    public class UndoInfo
    {
        public UndoCommand m_undoCommand;           //撤销命令
        public IUndoHandler m_undoHandler;          //撤销对象

        public UndoInfo()
        {
            m_undoCommand = null;
            m_undoHandler = null;
        }
    }
}

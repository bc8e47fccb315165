/*
 * Keeps the undo history as a list whose last entry is the newest, and the redo history as a
 * stack. Undo moves the newest entry from the list to the stack, and Redo moves it back; each move
 * calls the handler stored with that entry. Adding a command empties the redo stack.
 */
using System.Collections.Generic;

namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// 撤销/重做管理（每个系统一个）：撤销列表和重做栈，添加新命令时清空重做栈。
    /// </summary>
    public class UndoManager
    {
        private List<UndoInfo> m_undoList = new List<UndoInfo>();      //撤销列表，最后一个为最近的命令
        private Stack<UndoInfo> m_redoStack = new Stack<UndoInfo>();   //重做栈

        /// <summary>
        /// 可撤销的命令
        /// </summary>
        public List<UndoInfo> UndoList
        {
            get { return m_undoList; }
        }

        /// <summary>
        /// 可重做的命令
        /// </summary>
        public Stack<UndoInfo> RedoStack
        {
            get { return m_redoStack; }
        }

        /// <summary>
        /// 记录一个已执行的命令，之前撤销的命令不能再重做
        /// </summary>
        public void AddUndoCommand(UndoCommand cmd, IUndoHandler handler)
        {
            UndoInfo info = new UndoInfo();
            info.m_undoCommand = cmd;
            info.m_undoHandler = handler;
            m_undoList.Add(info);
            // Example: with the undo list [A,B,C], undoing twice leaves [A] and a redo stack of B
            // over C; adding D then gives [A,D], and B and C can no longer be redone.
            m_redoStack.Clear();
        }

        public bool CanUndo()
        {
            return m_undoList.Count > 0;
        }

        public bool CanRedo()
        {
            return m_redoStack.Count > 0;
        }

        /// <summary>
        /// 撤销最近的命令，并放入重做栈
        /// </summary>
        public void Undo()
        {
            if (!CanUndo())
                return;
            UndoInfo info = m_undoList[m_undoList.Count - 1];
            m_undoList.RemoveAt(m_undoList.Count - 1);
            // Each entry carries its own handler, so commands from different handlers can share
            // one history.
            info.m_undoHandler.Undo(info.m_undoCommand);
            m_redoStack.Push(info);
        }

        /// <summary>
        /// 重做最近撤销的命令，并放回撤销列表
        /// </summary>
        public void Redo()
        {
            if (!CanRedo())
                return;
            UndoInfo info = m_redoStack.Pop();
            info.m_undoHandler.Redo(info.m_undoCommand);
            m_undoList.Add(info);
        }
    }
}

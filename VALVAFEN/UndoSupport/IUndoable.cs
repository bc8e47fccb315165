/*
 * Command that reverses and reapplies itself without a separate handler.
 */
namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// 可撤销/重做的命令
    /// </summary>
    public interface IUndoable
    {
        void Undo();

        void Redo();
    }
}

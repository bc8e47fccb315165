namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// 历史命令存储对象
    /// </summary>
    public abstract class UndoCommand : IUndoable
    {
        /// <summary>
        /// 当本次命令为撤销命令时，基类撤销方法
        /// </summary>
        public virtual void Undo()
        {
           
        }

        /// <summary>
        /// 当本次命令为重做命令时，基类重做方法
        /// </summary>
        public virtual void Redo()
        {
           
        }
    }
}

/*
 * Runs all children at once and finishes on the first child to report done, taking that child's
 * outcome as its own. Children are never removed here, so OnUpdate walks the live list and
 * OnDestroy destroys every child that was added.
 */
using System.Collections.Generic;

namespace Cmd
{
    /// <summary>
    /// 并行命令（当其中一个运行结束整命令就算运行完毕了）
    /// </summary>
    public class CommandParallelOnce : CommandContainerBase
    {
        protected List<CommandBase> _children;
        public CommandParallelOnce()
            : base()
        {
            _children = new List<CommandBase>();
        }

        public override void AddSubCommand(CommandBase command)
        {
            command.Parent = this;
            _children.Add(command);
        }

        public override void Execute(ICommandContext context)
        {
            base.Execute(context);
            int count = _children.Count;
            for (int i = 0; i < count; ++i)
            {
                _children[i].Execute(context);
            }
        }


        public override void OnUpdate()
        {
            if (RunState == CmdRunState.Runing)
            {
                // Walks _children directly, since OnChildDone here never removes from it.
                int count = _children.Count;
                for (int i = 0; i < count; ++i)
                {
                    _children[i].OnUpdate();
                }
            }
        }

        public override void OnChildDone(CommandBase command)
        {
            base.OnChildDone(command);
            // Example: with three running children, the second one succeeding makes the container
            // succeed right away; OnChildDone itself leaves the other two untouched.
            if (command.State == CmdExecuteState.Success)
            {
                OnExecuteDone(CmdExecuteState.Success);
            }
            else
            {
                OnExecuteDone(CmdExecuteState.Fail);
            }
        }

        public override void OnDestroy()
        {
            int count = _children.Count;
            for (int i = 0; i < count; ++i)
            {
                _children[i].OnDestroy();
            }
            _children.Clear();
            base.OnDestroy();
        }
    }
}

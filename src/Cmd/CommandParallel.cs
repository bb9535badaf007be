/*
 * Runs every child command at once and finishes when all of them succeed, or as soon as one does
 * not. Execute starts each child, and OnUpdate forwards ticks while the container is Runing.
 * OnChildDone drops each succeeded child from _children and reports Success once the list is
 * empty; any other child outcome reports Fail at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cmd
{
    /// <summary>
    /// 并行命令 并行执行子命令
    /// </summary>
    public class CommandParallel : CommandContainerBase
    {
        protected List<CommandBase> _children;
        public CommandParallel()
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
                // Iterates a copy because a child that finishes during its OnUpdate may call back
                // into OnChildDone, which removes it from _children mid-loop.
                CommandBase[] children = _children.ToArray();
                int count = children.Length;
                for (int i = 0; i < count; ++i)
                {
                    children[i].OnUpdate();
                }

            }
        }

        public override void OnChildDone(CommandBase command)
        {
            base.OnChildDone(command);
            // Example: with three children, two successes shrink the list to one; if the third
            // then fails, the container reports Fail even though the others succeeded.
            if (command.State == CmdExecuteState.Success)
            {
                _children.Remove(command);
                if (_children.Count <= 0)
                {
                    OnExecuteDone(CmdExecuteState.Success);
                }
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

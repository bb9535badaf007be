/*
 * Holds trigger-gated children in the order they were added and runs each one when its condition
 * fires, not on a schedule. Execute resets everything and calls OnBeginTrigger on each child.
 * While the container is Runing, OnUpdate polls OnUpdateTrigger on Ready children and ticks Runing
 * ones. ExecuteChild is what actually starts a Ready child. The container succeeds once every
 * child's RunState is Done and fails as soon as its own State is Fail.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Cmd
{
    /// <summary>
    /// 按触发条件的包含列表(分支) 一个子命令一个子命令依次执行 
    /// </summary>
    public class CommandTriggerContainer : CommandContainerBase
    {
        protected LinkedList<CommandTrigger> _children;
        protected float _time;
        public CommandTriggerContainer()
            : base()
        {
            _children = new LinkedList<CommandTrigger>();
            _time = 0.0f;
        }
        
        public override void AddSubCommand(CommandBase command)
        {
            command.Parent = this;
            // The cast throws InvalidCastException for any command that is not a CommandTrigger.
            _children.AddLast((CommandTrigger)command);
        }

        public override void OnChildDone(CommandBase command)
        {
            On_ChildDoneCallback(command);
            if (State == CmdExecuteState.Fail)
            {
                OnExecuteDone(CmdExecuteState.Fail);
            }
            else
            {
                LinkedListNode<CommandTrigger> node = _children.First;
                // Stays true only if every child is Done; the first child still Ready or Runing
                // stops the scan.
                bool finished = true;
                if (null != node)
                {
                    while (null != node)
                    {
                        //完成了(此时有可能是子命令自己运行结束了也有可能是条件触发不等执行命令的执行直接完成了)或者运行失败了将不再进行条件检测了
                        finished = node.Value.RunState == CmdRunState.Done;
                        if (!finished)
                        {
                            break;
                        }
                        node = node.Next;
                    }
                }
                if (finished)
                {
                    OnExecuteDone(CmdExecuteState.Success);
                }
            }
        }
        
        public override void Execute(ICommandContext context)
        {
            // Reset comes first so leftover child state from a previous run is cleared before the
            // triggers are armed.
            Reset();
            base.Execute(context);
            LinkedListNode<CommandTrigger> node = _children.First;
            while (null != node)
            {
                node.Value.OnBeginTrigger(context);
                node = node.Next;
            }
        }

        public void ExecuteChild(CommandTrigger child)
        {
            // Ignores null, children that have already started or finished, and commands not held
            // by this container; the list walk is what rejects the last case.
            if (null == child || child.RunState != CmdRunState.Ready)
            {
                return;
            }
            LinkedListNode<CommandTrigger> node = _children.First;
            while (null != node)
            {
                if (node.Value == child)
                {
                    child.OnEndTrigger();
                    OnChildStart(child);
                    child.Execute(_context);
                    break;
                }
                node = node.Next;
            }
        }

        public override void Reset()
        {
            _time = 0.0f;
            LinkedListNode<CommandTrigger> node = _children.First;
            while (null != node)
            {
                node.Value.Reset();
                node = node.Next;
            }
            base.Reset();
        }
        
        public override void OnUpdate()
        {
            if (RunState == CmdRunState.Runing)
            {
                _time += Time.deltaTime;
                LinkedListNode<CommandTrigger> node = _children.First;
                while (null != node)
                {
                    CommandTrigger child = node.Value;
                    //条件检测
                    if (child.RunState == CmdRunState.Ready)
                    {
                        child.OnUpdateTrigger();
                    }
                    else if (child.RunState == CmdRunState.Runing)
                    {
                        child.OnUpdate();
                    }
                    node = node.Next;
                }
            }
        }

        /// <summary>
        /// 如果检查不到条件就取消运行，否则一直检查条件
        /// 并且有点像CommandSequence的继续向父节点传递的cancel
        /// 检查条件
        /// 所有子命令都运行结束即对应条件未达到 或者执行结束了
        /// </summary>
        /// <returns></returns>
        public override bool Cancel()
        {
            if (RunState == CmdRunState.Runing)
            {
                LinkedListNode<CommandTrigger> node = _children.First;
                // Asks each child in order, but && short-circuits: after the first child that
                // returns false, later children's Cancel is not called and the result stays false.
                bool bCancel = true;
                while (null != node)
                {
                    CommandTrigger child = node.Value;
                    bCancel = bCancel && child.Cancel();
                    node = node.Next;
                }
                return bCancel;
            }
            // A container that is not running reports that it can be cancelled.
            return true;
        }

        /// <summary>
        /// 执行结束状态改变引起的结束
        /// </summary>
        /// <param name="state"></param>
        protected override void OnExecuteDone(CmdExecuteState state)
        {
            State = state;
            OnExecuteFinish();
            OnDoneInvoke();
            if (null != Parent)
            {
                Parent.OnChildDone(this);
            }
            else
            {
                // A root container resets itself and all its children when it finishes.
                Reset();
            }
        }

        public override void Clear()
        {
            LinkedListNode<CommandTrigger> node = _children.First;
            while (null != node)
            {
                // Unlinks each node before OnChildDestroy gets its command, rereading First on
                // each pass.
                _children.RemoveFirst();
                OnChildDestroy(node.Value);
                node = _children.First;
            }
        }

        public override void OnDestroy()
        {
            // Reset runs before Clear so children are reset before being handed to OnChildDestroy.
            Reset();
            Clear();
            base.OnDestroy();
        }
    }
}

/*
 * Plays child commands on a timeline where each CommandTime child has a start Time and the
 * children are kept sorted by it. Once Execute sets _isStart, OnUpdate adds Time.deltaTime to
 * _time and starts every child whose Time has been reached, with _executeChild marking the last
 * started node so later frames resume from its successor. OnChildDone finishes the timeline when
 * every child's RunState is Done, or at once when its own State is Fail. A root timeline resets
 * itself on finish, while a nested one reports to its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Cmd
{
    /// <summary>
    /// 按序列顺序执行一个子命令一个子命令依次执行 下一个执行开始必须是当前命令执行完毕，否则下一个不会执行
    /// </summary>
    public class CommandTimeLineSequence : CommandContainerBase
    {
        protected LinkedList<CommandTime> _children;
        /// <summary>
        /// Seconds accumulated from Time.deltaTime since Execute; Reset puts it back to zero.
        /// </summary>
        protected float _time;
        protected bool _isStart;
        //短时间允许执行多个并运行时间短,防止命令过长,时间线类的时间都不会太长,不会出现同时有几个子命令阻塞
        protected LinkedListNode<CommandTime> _executeChild;
        public CommandTimeLineSequence()
            : base()
        {
            _children = new LinkedList<CommandTime>();
            _isStart = false;
            _time = 0.0f;
            _executeChild = null;
        }

        /// <summary>
        /// 获取已运行的时间
        /// </summary>
        public float RunTime
        {
            get
            {
                return _time;
            }
        }

        public virtual void AddSubCommand(CommandTime command)
        {
            command.Parent = this;
            if (_children.Count <= 0)
            {
                _children.AddLast(command);
            }
            else
            {
                // Walks back from the tail past every child with a later Time, so equal times keep
                // insertion order. Example: with times 1, 3, 5, adding 3 stops at the existing 3
                // and lands before 5; adding 0 runs off the head and goes first.
                LinkedListNode<CommandTime> node = _children.Last;

                // 从后往前插入排序
                while (node.Value.Time  > command.Time)
                {
                    node = node.Previous;
                    if (null == node)
                    {
                        break;
                    }
                }

                if (null == node)
                {
                    _children.AddFirst(command);
                }
                else
                {
                    _children.AddAfter(node, command);
                }
            }
        }

        public override void OnChildDone(CommandBase command)
        {
            On_ChildDoneCallback(command);
            //从头找到尾，保证顺序执行
            if (State == CmdExecuteState.Fail)
            {
                OnExecuteDone(CmdExecuteState.Fail);
            }
            else
            {
                LinkedListNode<CommandTime> node = _children.First;
                // Starts true so an empty timeline counts as finished.
                bool finished = true;
                if (null != node)
                {
                    while (null != node)
                    {
                        //由于中间添加子命令时间可以小于已运行的时间，所以直到有一个时间未达到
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
            base.Execute(context);
            _isStart = true;
        }

        public override void Reset()
        {
            _time = 0.0f;
            _isStart = false;
            _executeChild = null;
            LinkedListNode<CommandTime> node = _children.First;
            while (null != node)
            {
                node.Value.Reset();
                node = node.Next;
            }
            base.Reset();
        }
        
        public override void OnUpdate()
        {
            //未开始运行的子命令不能运行和计时就可以了
            if (_isStart)
            {
                _time += Time.deltaTime;
                //是否所有命令运行完毕
                CmdExecuteState state;
                // The base check always answers false, so without an override the timeline only
                // ends through OnChildDone.
                if (CheckExecuteDone(out state))
                {
                    OnExecuteDone(state);
                }
                else
                {
                    //执行第一个子命令，不需要立即执行不需要等到时间相同，只需要大于就可以了（时间修改器上次运行多）
                    if (null == _executeChild)
                    {
                        LinkedListNode<CommandTime> node = _children.First;
                        // Uses >= rather than equality because _time advances in frame-sized steps
                        // and rarely hits a start Time exactly.
                        if (null != node && _time >= node.Value.Time)
                        {
                            node.Value.Execute(_context);
                            _executeChild = node;
                        }
                    }
                    //执行某个时间点的开始子命令
					if (null != _executeChild)
                    {
                        // Starts every following child whose Time has passed in the same frame.
                        // Example: with times 0, 0.5 and 0.6, a jump of _time from 0.45 to 0.65
                        // starts the last two together.
                        LinkedListNode<CommandTime> node = _executeChild.Next;
                        while (null != node)
                        {
							if (_isStart && _time >= node.Value.Time)
                            {
                                node.Value.Execute(_context);
                                _executeChild = node;
  								node = _executeChild.Next;
							}
							else
							{
                                break;
							}
                        }
                    }
                }
            }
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
                // A root timeline rewinds itself so it can be executed again.
                Reset();
            }
        }

        protected virtual bool CheckExecuteDone(out CmdExecuteState state)
        {
            state = CmdExecuteState.Success;
            return false;
        }

        public override void Clear()
        {
            LinkedListNode<CommandTime> node = _children.First;
            while (null != node)
            {
                // Each node is unlinked before OnChildDestroy gets its command, and the loop
                // rereads First after each removal.
                _children.RemoveFirst();
                OnChildDestroy(node.Value);
                node = _children.First;
            }
        }

        public override void OnDestroy()
        {
            // Reset runs first so the children are reset before Clear hands them to
            // OnChildDestroy.
            Reset();
            Clear();
            base.OnDestroy();
        }
    }
}

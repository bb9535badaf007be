// Stand-in for the Behavior Designer plug-in (BehaviorDesigner.Runtime.Tasks): the task base classes
// the project's tasks derive from, and the composites (Sequence, Selector, Repeater) a tree text names.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus
    {
        Inactive,
        Failure,
        Success,
        Running,
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TaskDescriptionAttribute : System.Attribute
    {
        public readonly string mDescription;

        public TaskDescriptionAttribute(string description)
        {
            mDescription = description;
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TaskCategoryAttribute : System.Attribute
    {
        public readonly string mCategory;

        public TaskCategoryAttribute(string category)
        {
            mCategory = category;
        }
    }

    public abstract class Task
    {
        internal bool m_bStarted;

        public Behavior Owner { get; set; }

        public virtual void OnAwake()
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual TaskStatus OnUpdate()
        {
            return TaskStatus.Success;
        }

        public virtual void OnEnd()
        {
        }

        /// <summary>
        /// One step of this task: OnStart on entry, OnUpdate, and OnEnd once it no longer runs.
        /// </summary>
        internal TaskStatus Step()
        {
            if (!m_bStarted)
            {
                m_bStarted = true;
                OnStart();
            }
            TaskStatus eStatus = OnUpdate();
            if (eStatus != TaskStatus.Running)
            {
                Stop();
            }
            return eStatus;
        }

        internal virtual void Stop()
        {
            if (m_bStarted)
            {
                m_bStarted = false;
                OnEnd();
            }
        }
    }

    public abstract class Action : Task
    {
    }

    public abstract class Conditional : Task
    {
    }

    public abstract class ParentTask : Task
    {
        public List<Task> Children = new List<Task>();
        protected int m_nIndex;

        public override void OnStart()
        {
            m_nIndex = 0;
        }

        internal override void Stop()
        {
            for (int i = 0; i < Children.Count; i++)
            {
                Children[i].Stop();
            }
            base.Stop();
        }
    }

    /// <summary>
    /// Runs the children in order; fails at the first failing child, succeeds when all succeed.
    /// </summary>
    public class Sequence : ParentTask
    {
        public override TaskStatus OnUpdate()
        {
            for (; m_nIndex < Children.Count; m_nIndex++)
            {
                TaskStatus eStatus = Children[m_nIndex].Step();
                if (eStatus != TaskStatus.Success)
                {
                    return eStatus;
                }
            }
            return TaskStatus.Success;
        }
    }

    /// <summary>
    /// Runs the children in order; succeeds at the first succeeding child, fails when all fail.
    /// </summary>
    public class Selector : ParentTask
    {
        public override TaskStatus OnUpdate()
        {
            for (; m_nIndex < Children.Count; m_nIndex++)
            {
                TaskStatus eStatus = Children[m_nIndex].Step();
                if (eStatus != TaskStatus.Failure)
                {
                    return eStatus;
                }
            }
            return TaskStatus.Failure;
        }
    }

    /// <summary>
    /// Runs its child forever: a finished child starts again on the next tick.
    /// </summary>
    public class Repeater : ParentTask
    {
        public override TaskStatus OnUpdate()
        {
            if (Children.Count > 0)
            {
                Children[0].Step();
            }
            return TaskStatus.Running;
        }
    }
}

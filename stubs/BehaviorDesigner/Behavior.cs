// Stand-in for the Behavior Designer plug-in (BehaviorDesigner.Runtime): a Behavior component runs its own
// copy of an ExternalBehaviorTree; the BehaviorManager ticks the enabled ones from the engine's frames.
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public enum UpdateIntervalType
    {
        EveryFrame,
        SpecifySeconds,
        Manual,
    }

    public abstract class SharedVariable
    {
        public string Name { get; set; }

        public abstract object GetValue();
    }

    public abstract class SharedVariable<T> : SharedVariable
    {
        protected T mValue;

        public T Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public override object GetValue()
        {
            return mValue;
        }
    }

    public abstract class Behavior : MonoBehaviour
    {
        private ExternalBehavior m_cExternal;
        private Task m_cRoot;
        private List<Task> m_lstTask;
        private Dictionary<string, SharedVariable> m_dicVariable = new Dictionary<string, SharedVariable>();
        private bool m_bEnabled;

        /// <summary>
        /// Nothing in this stub reads StartWhenEnabled, and the stub has no Start or OnEnable, so a
        /// tree runs only after an explicit EnableBehavior call. In Behavior Designer, a Behavior
        /// with this flag set starts its tree on its own when the component is enabled.
        /// </summary>
        public bool StartWhenEnabled { get; set; }

        /// <summary>
        /// A new tree drops the running copy and the variables of the old one.
        /// </summary>
        public ExternalBehavior ExternalBehavior
        {
            get { return m_cExternal; }
            set
            {
                if (m_cExternal == value)
                {
                    return;
                }
                DisableBehavior();
                m_cExternal = value;
                m_cRoot = null;
                m_lstTask = null;
                m_dicVariable.Clear();
                ExternalBehaviorTree cTree = value as ExternalBehaviorTree;
                if (cTree != null)
                {
                    cTree.CreateVariables(m_dicVariable);
                }
            }
        }

        internal bool enabledBehavior
        {
            get { return m_bEnabled; }
        }

        /// <summary>
        /// Builds this behaviour's tasks on first use (Owner set, then OnAwake) and starts the tree
        /// from its root.
        /// </summary>
        public void EnableBehavior()
        {
            ExternalBehaviorTree cTree = m_cExternal as ExternalBehaviorTree;
            if (cTree == null)
            {
                return;
            }
            if (m_lstTask == null)
            {
                m_lstTask = new List<Task>();
                m_cRoot = cTree.CreateTasks(this, m_lstTask);
                for (int i = 0; i < m_lstTask.Count; i++)
                {
                    m_lstTask[i].OnAwake();
                }
            }
            if (m_bEnabled)
            {
                m_cRoot.Stop();
            }
            m_bEnabled = true;
            CreateBehaviorManager().Add(this);
        }

        public void DisableBehavior()
        {
            if (!m_bEnabled)
            {
                return;
            }
            m_bEnabled = false;
            m_cRoot.Stop();
            if (BehaviorManager.instance != null)
            {
                BehaviorManager.instance.Remove(this);
            }
        }

        public SharedVariable GetVariable(string name)
        {
            SharedVariable cVariable;
            m_dicVariable.TryGetValue(name, out cVariable);
            return cVariable;
        }

        /// <summary>
        /// One step of the tree; a tree whose root has finished stops.
        /// </summary>
        internal void Tick()
        {
            if (m_cRoot.Step() != TaskStatus.Running)
            {
                DisableBehavior();
            }
        }

        public static BehaviorManager CreateBehaviorManager()
        {
            if (BehaviorManager.instance == null)
            {
                GameObject obj = new GameObject("Behavior Manager");
                BehaviorManager.instance = obj.AddComponent<BehaviorManager>();
            }
            return BehaviorManager.instance;
        }
    }

    public class BehaviorManager : MonoBehaviour
    {
        public static BehaviorManager instance;

        private List<Behavior> m_lstBehavior = new List<Behavior>();
        private float m_fElapsed;

        public UpdateIntervalType UpdateInterval { get; set; }

        public float UpdateIntervalSeconds { get; set; }

        internal void Add(Behavior cBehavior)
        {
            if (!m_lstBehavior.Contains(cBehavior))
            {
                m_lstBehavior.Add(cBehavior);
            }
        }

        internal void Remove(Behavior cBehavior)
        {
            m_lstBehavior.Remove(cBehavior);
        }

        /// <summary>
        /// Steps every enabled behaviour once; behaviours whose object is gone are dropped.
        /// </summary>
        public void Tick()
        {
            m_lstBehavior.RemoveAll(cBehavior => cBehavior == null);
            Behavior[] arrBehavior = m_lstBehavior.ToArray();
            for (int i = 0; i < arrBehavior.Length; i++)
            {
                if (arrBehavior[i].enabledBehavior)
                {
                    arrBehavior[i].Tick();
                }
            }
        }

        private void Update()
        {
            if (UpdateInterval == UpdateIntervalType.EveryFrame)
            {
                Tick();
            }
            else if (UpdateInterval == UpdateIntervalType.SpecifySeconds)
            {
                m_fElapsed += Time.deltaTime;
                if (m_fElapsed >= UpdateIntervalSeconds)
                {
                    m_fElapsed = 0;
                    Tick();
                }
            }
        }

        private void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }
    }
}

// Stand-in for the Behavior Designer plug-in (BehaviorDesigner.Runtime): a tree asset, read from a plain
// text form in place of the editor's serialized asset.
//   one node per line: a task class name (Sequence, Selector, Repeater or a project task), found by
//   reflection over the loaded assemblies; children are indented deeper than their parent;
//   "var <SharedVariable type> <name>" declares a shared variable; "#" starts a comment.
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    /// <summary>
    /// Empty in this stub, unlike the plug-in's ExternalBehavior, which holds the serialized
    /// behavior source and gives access to its shared variables through methods such as GetVariable
    /// and SetVariable.
    /// </summary>
    public abstract class ExternalBehavior : ScriptableObject
    {
    }

    public class ExternalBehaviorTree : ExternalBehavior
    {
        private class Node
        {
            public Type mType;
            public List<Node> mLstChild = new List<Node>();
        }

        private Node m_cRoot;
        private Dictionary<string, Type> m_dicVariable = new Dictionary<string, Type>();

        public static ExternalBehaviorTree FromText(string text, string name = null)
        {
            ExternalBehaviorTree cTree = new ExternalBehaviorTree();
            cTree.name = name;
            List<KeyValuePair<int, Node>> lstOpen = new List<KeyValuePair<int, Node>>();
            string[] arrLine = text.Replace("\r", "").Split('\n');
            for (int i = 0; i < arrLine.Length; i++)
            {
                string strLine = arrLine[i];
                int nComment = strLine.IndexOf('#');
                if (nComment >= 0)
                {
                    strLine = strLine.Substring(0, nComment);
                }
                string strText = strLine.Trim();
                if (strText.Length == 0)
                {
                    continue;
                }
                string[] arrWord = strText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (arrWord[0] == "var" && arrWord.Length == 3)
                {
                    Type cVarType = FindType(arrWord[1], typeof(SharedVariable), i);
                    cTree.m_dicVariable[arrWord[2]] = cVarType;
                    continue;
                }
                if (arrWord.Length != 1)
                {
                    throw new FormatException(string.Format("behavior tree {0} line {1}: one task per line", name, i + 1));
                }
                Node cNode = new Node { mType = FindType(strText, typeof(Task), i) };
                int nIndent = strLine.Length - strLine.TrimStart().Length;
                while (lstOpen.Count > 0 && lstOpen[lstOpen.Count - 1].Key >= nIndent)
                {
                    lstOpen.RemoveAt(lstOpen.Count - 1);
                }
                if (lstOpen.Count == 0)
                {
                    if (cTree.m_cRoot != null)
                    {
                        throw new FormatException(string.Format("behavior tree {0} line {1}: a second root", name, i + 1));
                    }
                    cTree.m_cRoot = cNode;
                }
                else
                {
                    Node cParent = lstOpen[lstOpen.Count - 1].Value;
                    if (!typeof(ParentTask).IsAssignableFrom(cParent.mType))
                    {
                        throw new FormatException(string.Format("behavior tree {0} line {1}: {2} takes no children", name, i + 1, cParent.mType.Name));
                    }
                    cParent.mLstChild.Add(cNode);
                }
                lstOpen.Add(new KeyValuePair<int, Node>(nIndent, cNode));
            }
            if (cTree.m_cRoot == null)
            {
                throw new FormatException(string.Format("behavior tree {0}: no task", name));
            }
            return cTree;
        }

        private static Type FindType(string strName, Type cBase, int nLine)
        {
            Type cTaskType = typeof(Task);
            foreach (System.Reflection.Assembly cAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type cType = cAssembly.GetType(strName, false);
                if (cType == null && cAssembly == cTaskType.Assembly)
                {
                    cType = cAssembly.GetType(cTaskType.Namespace + "." + strName, false);
                }
                if (cType != null && !cType.IsAbstract && cBase.IsAssignableFrom(cType))
                {
                    return cType;
                }
            }
            throw new FormatException(string.Format("behavior tree line {0}: no {1} named {2}", nLine + 1, cBase.Name, strName));
        }

        internal void CreateVariables(Dictionary<string, SharedVariable> dicVariable)
        {
            foreach (KeyValuePair<string, Type> kv in m_dicVariable)
            {
                // Each variable starts at its type's default value, unlike the plug-in, where a
                // tree's shared variables keep the values saved with the asset.
                SharedVariable cVariable = (SharedVariable)Activator.CreateInstance(kv.Value);
                cVariable.Name = kv.Key;
                dicVariable[kv.Key] = cVariable;
            }
        }

        /// <summary>
        /// A fresh copy of the tree for one behaviour: every task gets its owner.
        /// </summary>
        internal Task CreateTasks(Behavior cOwner, List<Task> lstTask)
        {
            return CreateTask(m_cRoot, cOwner, lstTask);
        }

        private static Task CreateTask(Node cNode, Behavior cOwner, List<Task> lstTask)
        {
            // Each task gets its fields at their default values, because the text names only task
            // types; the plug-in restores every task's serialized field values, which this stub
            // has no way to set.
            Task cTask = (Task)Activator.CreateInstance(cNode.mType);
            cTask.Owner = cOwner;
            lstTask.Add(cTask);
            for (int i = 0; i < cNode.mLstChild.Count; i++)
            {
                ((ParentTask)cTask).Children.Add(CreateTask(cNode.mLstChild[i], cOwner, lstTask));
            }
            return cTask;
        }
    }
}

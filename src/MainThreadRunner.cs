using System;
using System.Collections.Generic;

/// <summary>
/// Actions posted from other threads (socket callbacks) and run on the main thread by Update,
/// which the game root calls every frame.
/// </summary>
public class MainThreadRunner : Singleton<MainThreadRunner>
{
    private Queue<Action> m_queAction = new Queue<Action>();

    public void RunAction(Action funAction)
    {
        lock (m_queAction)
        {
            m_queAction.Enqueue(funAction);
        }
    }

    public void Update()
    {
        while (true)
        {
            Action funAction;
            lock (m_queAction)
            {
                if (m_queAction.Count == 0)
                {
                    return;
                }
                funAction = m_queAction.Dequeue();
            }
            funAction();
        }
    }
}

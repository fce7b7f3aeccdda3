/*
 * Runs queued contact tasks one at a time. AddTask queues a task whose completion callback is
 * DoNext, and StartTask loads the first task unless a run is already going. Each completion
 * removes every task reporting the same unique ID and loads the next one. When the list is empty,
 * istasking is cleared and taskFinish fires once and is then dropped.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace chatspace
{
    public class ContactTaskMachine
    {
        private List<ContactTask> TaskList;
        public System.Action taskFinish;

        public ContactTaskMachine()
        {
            TaskList = new List<ContactTask>();
        }

        public bool istasking { get; private set; }

        /// <summary>
        /// An empty list finishes at once, so taskFinish still fires.
        /// </summary>
        public void StartTask()
        {
            if (istasking)
            {
                return;
            }
            Debuger.Log("StartTask:" + TaskList.Count);
            if (TaskList.Count > 0)
            {
                istasking = true;
                TaskList[0].Load();
            }
            else
            {
                TaskFinish();
            }
        }

        public void AddTask(ulong _roomid)
        {
            TaskList.Add(new ContactTask(_roomid, DoNext));
        }

        /// <summary>
        /// Scans backward so RemoveAt does not skip entries, and removes all duplicates of the
        /// finished ID in one pass.
        /// </summary>
        private void DoNext(string _uniqueID)
        {
            int i = TaskList.Count;
            while (i-- > 0)
            {
                if (TaskList[i].uniqueID == _uniqueID)
                {
                    TaskList.RemoveAt(i);
                }
            }
            Debuger.Log("task count：" + TaskList.Count);
            if (TaskList.Count > 0)
            {
                TaskList[0].Load();
            }
            else
            {
                TaskFinish();
            }
        }

        /// <summary>
        /// taskFinish is cleared after it runs, so it must be set again before each new run.
        /// </summary>
        private void TaskFinish()
        {
            Debuger.Log("TaskFinish");
            istasking = false;
            if (taskFinish != null)
            {
                taskFinish();
                taskFinish = null;
            }
        }


        public class ContactTask
        {
            public string uniqueID;
            private ulong roomid;
            private Action<Action<string>> taskfun;
            private Action<string> overfun;

            public ContactTask(ulong _roomid, Action<string> _overfun)
            {
                
            }

            /// <summary>
            /// Gives taskfun a callback that forwards the finished task's ID to overfun, which
            /// drives the machine to the next task.
            /// </summary>
            public void Load()
            {
                taskfun(delegate(string _uniqueID)
                {
                    overfun(_uniqueID);
                });
            }
        }
    }
}

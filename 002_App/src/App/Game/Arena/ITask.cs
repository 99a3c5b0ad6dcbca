/*
 * Disposable, frame-updated unit of work; the Next link and the ITask returned by Init let tasks
 * be chained.
 */
using System;
using UnityEngine;
namespace App.Game.Arena
{
    public interface ITask : IDisposable
    {
        bool IsComplete { get; }

        ITask Next { get; set; }

        bool Finish();

        void FrameUpdate(float deltaTime);

        ITask Init(params object[] args);
    }
}

/*
 * Callback contract for reporting the progress of a long operation.
 */
using System;

namespace VelviTra
{
    public interface IProgress
    {
        void ShowProgress(int value);
    }
}

/*
 * Blocking helpers that wait on a task and return its result, with one variant that turns any
 * failure into the default value.
 */
using System;

namespace WELRANIA.Utils.Extensions
{
    public static class TaskExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static T WaitResultDefaultOnFail<T>(this System.Threading.Tasks.Task<T> task)
        {
            try
            {
                return WaitResult(task);
            }
            catch (Exception)
            {
                // Reached on any exception from the wait, such as a faulted task; for a reference
                // type T the caller gets null.
                return default(T);
            }
        }

        /// <summary>
        /// Simply makes waiting process easy and readable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static T WaitResult<T>(this System.Threading.Tasks.Task<T> task)
        {
            // Wait blocks until the task finishes, so reading Result afterwards does not block.
            task.Wait();
            return task.Result;
        }
    }
}

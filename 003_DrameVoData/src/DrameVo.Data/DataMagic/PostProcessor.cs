/*
 * Wraps a function that maps a value to one of the same type. The non-generic base gives
 * processors of any T a common type.
 */
using System;

namespace DrameVo.Data
{
    public abstract class PostProcessorBase
    {
    }

    public class PostProcessor<T> : PostProcessorBase
    {
        public PostProcessor(Func<T,T> process)
        {
            Process = process;
        }
        public Func<T,T> Process { get; }

    }
}

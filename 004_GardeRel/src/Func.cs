/*
 * Declares delegates returning TResult, taking no argument or one argument.
 */
using System;

namespace GardeRel
{
    #region Func Declarations
    public delegate TResult Func<out TResult>();
    public delegate TResult Func<in T, out TResult>(T arg);
    #endregion
}

/*
 * Holds a pair of TimeSpan values as public fields.
 */
using System;

namespace Valrovio.Framework.Helper;

public class SplitTimeSpan
{
    public TimeSpan FirstTimeSpan;
    public TimeSpan SecondTimeSpan;
}

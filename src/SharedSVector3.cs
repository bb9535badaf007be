/*
 * Shared behavior-tree variable that holds an SVector3; any SVector3 converts implicitly into a
 * new instance.
 */
using System;
using BehaviorDesigner.Runtime;

[Serializable]
public class SharedSVector3 : SharedVariable<SVector3>
{
    public static implicit operator SharedSVector3(SVector3 value) { return new SharedSVector3{ mValue = value }; }
}

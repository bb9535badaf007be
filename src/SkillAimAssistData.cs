/*
 * Configuration record for one aim-assist entry: a type, six untyped parameters interpreted per
 * type, and a priority defaulting to 1.
 */
using UnityEngine;

/// <summary>
/// 瞄准辅助数据
/// </summary>
public class SkillAimAssistData
{
    public EAimAssistType mType;        //瞄准辅助类型
    public object mParamer1;              
    public object mParamer2;              
    public object mParamer3;              
    public object mParamer4;              
    public object mParamer5;              
    public object mParamer6;
    public int    mPriority = 1;	
}

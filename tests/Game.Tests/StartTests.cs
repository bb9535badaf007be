/*
 * Checks game-root start-up and state switching, then the utility helpers for splitting numbers,
 * hashing and XML save and load. The switch test hooks the three static state events and records
 * what each one sees. It unhooks them in a finally block, and the Engine collection keeps it from
 * running beside other tests that share the static root.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityStandIn;
using Xunit;

[Collection("Engine")]
public class StartTests
{
    [Fact]
    public void SwitchToStateRaisesThreeEventsWithOldAndNew()
    {
        string strRoot = TestEnv.NewRoot();
        // Adding the root component is what initializes it, so IsInitialed and the update system
        // are ready right away.
        GameObject objRoot = new GameObject(CGameRoot.cRootName);
        objRoot.AddComponent<CGameRoot>();
        Assert.True(CGameRoot.IsInitialed);
        Assert.NotNull(CGameRoot.GetGameSystem<GameUpdateSys>());

        List<string> lstLog = new List<string>();
        // Reading willStateType here shows that the target state is already set while pre handlers
        // run.
        DGameStateChangeEventHandler pre = (a, b) => lstLog.Add("pre " + a + ">" + b + " will " + CGameRoot.willStateType);
        DGameStateChangeEventHandler cur = (a, b) => lstLog.Add("cur " + a + ">" + b);
        DGameStateChangeEventHandler post = (a, b) => lstLog.Add("post " + a + ">" + b);
        CGameRoot.OnPreStateChange += pre;
        CGameRoot.OnStateChange += cur;
        CGameRoot.OnPostStateChange += post;
        try
        {
            CGameRoot.SwitchToState(EStateType.Lobby);
            CGameRoot.SwitchToState(EStateType.Root);
        }
        finally
        {
            CGameRoot.OnPreStateChange -= pre;
            CGameRoot.OnStateChange -= cur;
            CGameRoot.OnPostStateChange -= post;
        }
        // Each switch fires pre, current, then post with the old and new state, and the first
        // switch starts from None.
        Assert.Equal(new[] { "pre None>Lobby will Lobby", "cur None>Lobby", "post None>Lobby",
            "pre Lobby>Root will Root", "cur Lobby>Root", "post Lobby>Root" }, lstLog);
        Assert.Equal(EStateType.Lobby, CGameRoot.PreState);
        Assert.Equal(EStateType.Root, CGameRoot.CurState);
        // When a switch finishes, the pending state goes back to None.
        Assert.Equal(EStateType.None, CGameRoot.willStateType);
    }

    [Fact]
    public void ParseArrayToIntSkipsEmptyPartsAndXmlRoundTrips()
    {
        // Splitting 4:2::2 gives 4, 2, empty, 2, and the empty part is dropped.
        Assert.Equal(new[] { 4, 2, 2 }, CUility.ParseArrayToInt("4:2::2", ':'));
        Assert.Empty(CUility.ParseArrayToInt("", ','));
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CUility.MD5String("abc"));

        string strFile = Path.Combine(TestEnv.NewRoot(), "MD5Config");
        // The ampersand checks that XML escaping survives the round trip.
        List<MD5Info> lstInfo = new List<MD5Info> { new MD5Info { strPath = "StreamingAssets/AndroidAssets/a&b", strMD5 = "x" } };
        CUility.SerializerObject(strFile, lstInfo);
        List<MD5Info> lstBack = (List<MD5Info>)CUility.DeSerializerObject(strFile, typeof(List<MD5Info>));
        Assert.Equal("StreamingAssets/AndroidAssets/a&b", Assert.Single(lstBack).strPath);
        lstBack = (List<MD5Info>)CUility.DeSerializerObjectFromBuff(File.ReadAllBytes(strFile), typeof(List<MD5Info>));
        Assert.Equal("x", lstBack[0].strMD5);
    }
}

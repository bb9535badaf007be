using System.Text;
using Xunit;
using Xunit.Abstractions;
[Collection("Engine")]
public class H7Scratch
{
    ITestOutputHelper o; public H7Scratch(ITestOutputHelper o) { this.o = o; }
    [Fact]
    public void Slips()
    {
        var m = typeof(BattleTests).GetMethod("Boot", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        var r = typeof(BattleTests).GetMethod("Run", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        object[] a = new object[1];
        Hero h = (Hero)m.Invoke(null, a); Hero e = (Hero)a[0];
        h.unitAttack.AddSkill(new Skill(h, 2002)); h.unitAttack.AddSkill(new Skill(h, 2003));
        h.ReqCastSpell(2002, 0, e.curPosition, new SVector3(1000,0,0)); r.Invoke(null, new object[] { 200 });
        o.WriteLine("lock after endless lock event: " + h.unitLock.isLock);
        Hero e2 = BattleScene.instance.CreateHero(3, "x", 3, 2, ECamp.ERed, new SVector3(3750, 0, 0), SVector3.forward);
        r.Invoke(null, new object[] { 100 });
        h.ReqCastSpell(2003, 0, e.curPosition, new SVector3(1000,0,0));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < 10; i++) { r.Invoke(null, new object[] { 50 }); sb.Append(" " + h.curPosition.x); }
        o.WriteLine("dash x:" + sb + " e1 hp " + e.unitAttr.hp + " e2 hp " + e2.unitAttr.hp + " e2 pos " + e2.curPosition);
    }
}

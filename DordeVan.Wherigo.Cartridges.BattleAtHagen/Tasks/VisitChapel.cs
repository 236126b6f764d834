/*
 * Opening task: Cartridge.OnStart activates it, and entering the Chapel zone marks it complete.
 */
namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Tasks
{
    public class VisitChapel : ZTask, IZTask
    {
        public VisitChapel (IWherigo state) : base(state)
        {
            Name = "Visit Chapel";
            Description = "Stop by the chapel first and pray for no bugs.";
        }
    }
}

// スタンドイン: SuperPro 保護キー（SENTINELLib の COM 相互運用）の代わり。
// 保護キーは装置であり、ここには無いので、どのキーも見つからない。
namespace SENTINELLib
{
    public interface Superpro
    {
        /// <summary>最初のキーを探す。0 は発見、それ以外はキーなし。</summary>
        ushort RNBOsproFindFirstUnit();
    }

    public class SuperpromaxClass : Superpro
    {
        public const ushort SP_UNIT_NOT_FOUND = 3;

        public ushort RNBOsproFindFirstUnit()
        {
            return SP_UNIT_NOT_FOUND;
        }
    }
}

/*
 * Holds one fixed user-facing error text for a missing DLL.
 */
namespace PTViewer.Class {
    public class ClsMessage {
        public const string NOT_FOUND_JACIC_DLL = "JACIC_CheckHash.dllが見つからないため、コードの実行を続行できません。プログラムを再インストールすると、この問題が解決する可能性があります。";
    }
}

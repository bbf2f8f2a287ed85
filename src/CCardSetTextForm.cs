/*
 * Lists the cards of a text card set with both text fields, reusing CCardSetForm's check column
 * and its save-on-close rule, without thumbnails or a progress window.
 */
using System;

namespace ImageFlashProject
{
    /// <summary>
    /// 文字カードセットのカード一覧。 文字1と文字2を並べ、「表示」のチェックの扱いは CCardSetForm と同じ。
    /// </summary>
    public class CCardSetTextForm : CCardSetForm
    {
        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CCardSetTextForm(String cardSetName)
            : base(cardSetName)
        {
            // The two 250-pixel columns take the place of the image and text columns of the image
            // form.
            AddTextColumn("text1Column", "文字1", 250);
            AddTextColumn("text2Column", "文字2", 250);
            // One row per card in order, so row i stays card i for the base class's closing
            // handler.
            for (int i = 0; i < m_cardSet.GetCount(); i++)
            {
                int row = AddCardRow(i);
                dataGridView1["text1Column", row].Value = m_cardSet.GetItem1(i);
                dataGridView1["text2Column", row].Value = m_cardSet.GetItem2(i);
            }
        }
    }
}

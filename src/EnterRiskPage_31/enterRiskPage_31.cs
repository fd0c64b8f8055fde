using System;
using System.Windows.Forms;

namespace DalbeLix.EnterRiskPage_31
{
    /// <summary>
    /// Step 3.1: the assessed risks by significance, the most significant first, each damage coloured
    /// by its level from the risk matrix.
    /// </summary>
    public class enterRiskPage_31 : DalbeLix.EnterRiskPage_3.riskLevelsPage
    {
        public enterRiskPage_31() : base("Шаг 3.1. Значимость рисков", "", true, true)
        {
            this.hint = "Шаг 3.1. Оценённые риски упорядочены по значимости: сначала риски высокого уровня (красный), " +
                "затем среднего (жёлтый) и низкого (зелёный). Оценку можно изменить кнопкой «Оценить». " +
                "Затем нажмите «Далее», чтобы выбрать мероприятия по обработке рисков.";
        }
    }
}

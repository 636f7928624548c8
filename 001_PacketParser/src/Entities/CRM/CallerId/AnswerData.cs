using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;

namespace PacketParser.Entities.CRM.CallerId
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class AnswerData : Serializable<AnswerData>
    {
        private string _answerData;

        public string AnswerDataa
        {
            get => _answerData;
            set
            {
                _answerData = PacketParser.Text.FixString(value);
                _answerInfo = null;
            }
        }

        private AnswerInfo _answerInfo;

        [Ignore]
        public AnswerInfo AnswerSetting
        {
            get
            {
                if (string.IsNullOrEmpty(AnswerDataa))
                    return null;

                return _answerInfo ??
                    (_answerInfo = JsonConvert.DeserializeObject<AnswerInfo>(AnswerDataa));
            }
            set { }
        }
    }
}

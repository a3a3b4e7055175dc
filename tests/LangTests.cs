/*
 * Checks that langRestart.PutCultureInfo maps a culture name to 15 non-empty interface texts read
 * by position: 0 is the unit header, 1 to 3 the unit names, 4 the Set label, 6 the process column
 * and 14 the prompt to press SET.
 */
using System.Linq;
using lang;
using Xunit;

namespace Restart.Tests
{
    public class LangTests
    {
        [Fact]
        public void ko_KR_gives_the_15_Korean_texts()
        {
            string[] text = langRestart.PutCultureInfo("ko-KR");

            Assert.Equal(15, text.Length);
            Assert.All(text, t => Assert.False(string.IsNullOrEmpty(t)));
            Assert.Equal(new[] { "-- 시간단위 --", "시", "분", "초", "적용" }, text.Take(5));
            Assert.Equal("프로세스명", text[6]);
            Assert.Equal("적용버튼을 눌러주세요", text[14]);
        }

        /// <summary>
        /// Only the exact name "ko-KR" selects Korean, so the lower-case "ko-kr" falls back to the
        /// English texts.
        /// </summary>
        [Fact]
        public void Any_other_name_gives_English_even_ko_kr()
        {
            string[] text = langRestart.PutCultureInfo("ko-kr");

            Assert.Equal(15, text.Length);
            Assert.All(text, t => Assert.False(string.IsNullOrEmpty(t)));
            Assert.Equal(new[] { "-- unit of time --", "hour", "min", "sec", "Set" }, text.Take(5));
            Assert.Equal("Process", text[6]);
            Assert.Equal("Click \"SET\" button", text[14]);
        }
    }
}

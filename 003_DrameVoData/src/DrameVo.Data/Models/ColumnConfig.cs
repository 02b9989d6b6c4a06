/*
 * Parses a column specification string into key, display text, aggregation and calculation. A
 * string with exactly two '^' characters is split into key, aggregation name and calculation. Any
 * other string serves whole as both key and calculation, with Aggregation.Unknown. Type,
 * ExcelFormat and alignment are not set by the constructor.
 */
using System;
using System.Linq;
using DrameVo.Data.Exceptions;
using Newtonsoft.Json;

namespace DrameVo.Data
{
    public class ColumnConfig
    {
        private const string ColumnsParameter = "columns";

        public string DisplayText { get; }
        public string Key { get; set; }
        public Aggregation Aggregation { get; }
        public string Calculation { get; }
        public ColumnContentType Type { get; set; }
        public string ExcelFormat { get; set; } = string.Empty;
        public TableHorizontalAlignment TableHorizontalAlignment { get; set; }

        public ColumnConfig(string config)
        {
            if (config.ToCharArray().Count(c => c == '^') != 2)
            {
                Key = Calculation = config;
                DisplayText = Key;
                Aggregation = Aggregation.Unknown;
                return;
            }

            var data = config.Split('^');
            Key = DisplayText = data[0];
            // Example: "A^x^B" gives Key and DisplayText "A" and Calculation "B"; if "x" matches
            // no Aggregation member, ignoring case, MacroParameterException is thrown.
            if (!Enum.TryParse<Aggregation>(data[1], true, out var aggregation))
            {
                throw new MacroParameterException(ColumnsParameter,
                                                  $"Incorrect column config aggregation '{data[1]}'");
            }

            Aggregation = aggregation;
            Calculation = data[2];
        }
    }
}

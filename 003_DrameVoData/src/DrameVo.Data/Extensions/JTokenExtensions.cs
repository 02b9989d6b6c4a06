/*
 * Reports whether a token holds an integer or float value; null gives false.
 */
using System;
using Newtonsoft.Json.Linq;

namespace DrameVo.Data.Extensions
{
    public static class JTokenExtensions
    {
        public static bool IsNumber(this JToken jToken)
        {
            return jToken?.Type is JTokenType.Integer or JTokenType.Float;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Windows.Data;

namespace Example
{
    #region public static class Program

    /// <summary>
    /// Does the ribbon's part: opens a drawing, binds each rule's Uid as its tab, sets the drawing
    /// state from the arguments, evaluates and prints the contextual tabs.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// NAME=VALUE sets a system variable (a whole number as a short, else text);
        /// any other word selects one object of that type.
        /// </summary>
        public static void Main(string[] args)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = new Document();
            Application.UIBindings.GeoData.IsGeoCsSupported = true;

            TabEvaluator evaluator = new TabEvaluator();
            foreach (Rule rule in evaluator.Rules)
            {
                rule.Tabs.Add(rule.Uid);
            }

            Selection selection = Application.UIBindings.Collections.Selection;
            foreach (string argument in args)
            {
                int separator = argument.IndexOf('=');
                if (separator < 0)
                {
                    selection.Add(new DrawingObject(argument));
                    continue;
                }

                string text = argument.Substring(separator + 1);
                short number;
                object value = short.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : text;
                Application.UIBindings.SystemVariables[argument.Substring(0, separator)] = new SystemVariable(value);
            }

            ICollection<string> tabs = evaluator.Evaluate(selection.Count > 0 ? Rule.TriggerCondition.Selection : Rule.TriggerCondition.Command);
            if (tabs.Count == 0)
            {
                Console.WriteLine("no contextual tabs");
            }

            foreach (string tab in tabs)
            {
                Console.WriteLine(tab);
            }
        }
    }

    #endregion
}

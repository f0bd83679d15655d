/*
 * Draws random values from the configured templates and publishes them on each message under the
 * component's "random" key. The constructor chooses RandomEnumerator or UniqueEnumerator according
 * to the generator type. In Auto mode the messages drive the draws: one value per Win or Lose, and
 * on Restore one value per entry of selectedIndexes. In Manual mode only Next, reached through
 * Execute, draws values. The last list drawn is republished on every later message until it is
 * replaced.
 */
namespace MinigameEngine.Components
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.Machines.Bonus.Utils;
    using Configuration.Elements;
    using Enums;
    using Execute;
    using Messaging;
    using Resources;
    using Utils;

    public class RandomGeneratorComponent : RoundComponentBase
    {
        #region Private fields

        private readonly RandomGeneratorConfiguration _configuration;

        private readonly IEnumerator<string> _enumerator;

        private List<string> _random;

        #endregion

        public RandomGeneratorComponent(List<IResourceEntity> source, RandomGeneratorConfiguration configuration)
            : base(source, configuration.Name)
        {
            _configuration = configuration;
            var templates = _configuration.TemplateConfiguration.Resolve();

            switch (configuration.GeneratorType)
            {
                case RandomGeneratorType.Default:
                    _enumerator = new RandomEnumerator<string>(templates);
                    break;
                case RandomGeneratorType.UniqueSequence:
                    _enumerator = new UniqueEnumerator<string>(templates);
                    break;
                default:
                    // Any generator type other than the two handled ones fails construction.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override void ProcessMessage(RoundMessage message)
        {
            base.ProcessMessage(message);

            if (_configuration.Mode == RandomGeneratorMode.Auto)
            {
                if (message.Type == RoundMessageType.Restore)
                {
                    _random = new List<string>();
                    // Restore rebuilds as many values as there were selections, so three selected
                    // indexes draw three values. Without selectedIndexes the list stays empty.
                    var randomCount = message.Properties.ContainsKey("selectedIndexes")
                                          ? ((IEnumerable<int>)message.Properties["selectedIndexes"]).Count()
                                          : 0;
                    for (var i = 0; i < randomCount; i++)
                    {
                        // Stops early once the enumerator yields nothing more, so the list may be
                        // shorter than the count.
                        if (!_enumerator.MoveNext())
                        {
                            break;
                        }

                        _random.Add(_enumerator.Current);
                    }
                }
                else if (message.Type == RoundMessageType.Win || message.Type == RoundMessageType.Lose)
                {
                    _enumerator.MoveNext();
                    _random = new List<string> { _enumerator.Current };
                }
            }

            // Published on every message, and null until the first draw.
            message.Properties.SetValue(GetComponentKey("random"), _random);

            if (_configuration.GeneratorType == RandomGeneratorType.UniqueSequence)
            {
                // Only the unique enumerator exposes its remaining items, which is why the cast is
                // needed.
                message.Properties.SetValue(GetComponentKey("randomUnused"), ((UniqueEnumerator<string>)_enumerator).UnusedItems());
            }
        }

        public override void Execute(string method, IMessageContext context, Dictionary<string, string> args)
        {
            switch (method)
            {
                case "Next":
                    var count = 1;
                    if (args.ContainsKey("Count"))
                    {
                        // Count defaults to 1. An unparsable value makes TryParse set it to 0, so
                        // an empty list is published.
                        Int32.TryParse(args["Count"], out count);
                    }

                    Next(context.Message.Properties, count);
                    break;
            }
        }

        /// <summary>
        /// Генератор работает вручную
        /// </summary>
        public void Next(Dictionary<string, object> props, int count)
        {
            // In Auto mode this does nothing and leaves props untouched; otherwise each call
            // replaces _random with count new values.
            if (_configuration.Mode == RandomGeneratorMode.Manual)
            {
                _random = new List<string>();
                for (var i = 0; i < count; i++)
                {
                    _enumerator.MoveNext();
                    _random.Add(_enumerator.Current);
                }

                props.SetValue(GetComponentKey("random"), _random);
            }
        }
    }
}

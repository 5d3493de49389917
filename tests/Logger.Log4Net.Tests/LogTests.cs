/*
 * Tests the Log wrapper by pointing log4net's repository for Log's assembly at an in-memory
 * appender and then checking the captured events. xUnit creates a new instance for each test, so
 * the constructor's reset and reconfigure run before every test. Each test therefore starts with a
 * fresh, empty appender.
 */
using System;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository;
using Xunit;

namespace Logger.Log4Net.Tests
{
    public class LogTests
    {
        private readonly ILoggerRepository _repository = log4net.LogManager.GetRepository(typeof(Log).Assembly);
        private readonly MemoryAppender _appender = new MemoryAppender();
        private readonly ILog _log = new Log();

        public LogTests()
        {
            _repository.ResetConfiguration();
            BasicConfigurator.Configure(_repository, _appender);
        }

        [Fact]
        public void LeveledMessages()
        {
            _log.Debug("DEBUG");
            _log.Info("INFO");
            _log.Warn("WARN");
            _log.Error("ERROR");
            _log.Fatal("FATAL");

            var events = _appender.GetEvents();
            Assert.Equal(5, events.Length);
            // Each event should carry the caller's member name in brackets before the level text,
            // so the Debug call renders as "[LeveledMessages] DEBUG".
            Assert.All(events, e => Assert.Equal($"[LeveledMessages] {e.Level}", e.RenderedMessage));
        }

        [Fact]
        public void Exceptions()
        {
            var ex = new InvalidOperationException();
            _log.Error(ex);
            _log.Error("e", ex);
            _log.Debug("d", ex);

            var events = _appender.GetEvents();
            Assert.Equal(3, events.Length);
            Assert.All(events, e => Assert.Same(ex, e.ExceptionObject));
        }

        [Fact]
        public void LevelUnderThresholdWritesNothing()
        {
            // Events below Warn are dropped at the repository, so only the Warn call of these
            // three reaches the appender.
            _repository.Threshold = Level.Warn;
            _log.Debug("d");
            _log.Info("i");
            _log.Warn("w");

            Assert.Equal(Level.Warn, Assert.Single(_appender.GetEvents()).Level);
        }
    }
}

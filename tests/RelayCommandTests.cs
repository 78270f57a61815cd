/*
 * Checks RelayCommand's contract: Execute passes its argument to the action, CanExecute defaults
 * to true without a predicate, and a null action is rejected.
 */
using System;
using Xunit;

namespace App.Tests
{
    public class RelayCommandTests
    {
        [Fact]
        public void ExecuteHandsItsParameterToTheAction()
        {
            object received = null;
            new RelayCommand(p => received = p).Execute("value");
            Assert.Equal("value", received);
        }

        [Fact]
        public void CanExecuteIsTrueWithoutAPredicateElseThePredicatesAnswer()
        {
            Assert.True(new RelayCommand(p => { }).CanExecute(null));
            // With a predicate, CanExecute returns the predicate's result, so "yes" passes and
            // "no" fails.
            RelayCommand command = new RelayCommand(p => { }, p => "yes".Equals(p));
            Assert.True(command.CanExecute("yes"));
            Assert.False(command.CanExecute("no"));
        }

        [Fact]
        public void ANullActionIsRefused()
        {
            // The constructor throws at creation, so a command never exists without an action.
            Assert.Throws<ArgumentNullException>(() => new RelayCommand(null));
        }
    }
}
